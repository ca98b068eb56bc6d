/*
 * Builds a short dom dialog tree: a starting dialog, items a, b and c, and an exit item with
 * final_level. Only starting_dialog is assigned, only item b disappears after being played, and no
 * branch checks are added to the base.
 */
using UnityEngine;

public class dom_dialog_tree : Dialog_tree
{
    public dom_dialog_tree()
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

        selected_item = new Dialog_item("domalone_intro_", 1, 2);
        starting_dialog = selected_item;

        selected_item = new Dialog_item("domalone_a_", 1, 2);
        items.Add(selected_item);

        selected_item = new Dialog_item("domalone_b_", 1, 5);
        selected_item.disapear_after_dialog();
        items.Add(selected_item);

        selected_item = new Dialog_item("domalone_c_", 1, 3);
        items.Add(selected_item);

        selected_item = new Dialog_item("domalone_exit_", 1, 2, "none", final_level, "none", "none");
        items.Add(selected_item);
    }
}
