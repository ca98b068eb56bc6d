/*
 * Builds the dan-house dialog tree from key prefixes: a secondary start dialog, items a to d, and
 * an exit item that passes final_level in the fifth position. Only secondary_start_dialog is
 * assigned here. No starting_dialog is set and no branch checks are added.
 */
using UnityEngine;

public class dan_house_dialogtree : Dialog_tree
{
    public dan_house_dialogtree()
    : base()
    {

    }

    public override void Start()
    {

        base.Start();
    }

    public override void check_branches_events()
    {

        base.check_branches_events();

    }

    public override void create_tree()
    {

        selected_item = new Dialog_item("dh_dan_diag_intro_", 1, 2);
        secondary_start_dialog = selected_item;

        selected_item = new Dialog_item("dh_dan_diag_a_", 1, 14);
        items.Add(selected_item);

        selected_item = new Dialog_item("dh_dan_diag_b_", 1, 4);
        items.Add(selected_item);

        selected_item = new Dialog_item("dh_dan_diag_c_", 1, 6);
        items.Add(selected_item);

        selected_item = new Dialog_item("dh_dan_diag_d_", 1, 8);
        items.Add(selected_item);
        
        selected_item = new Dialog_item("dh_dan_diag_exit_", 1, 1,"none", final_level, "none","none");
        items.Add(selected_item);

    }
}
