/*
 * Builds the dialog tree for the demons in front of the castle. It has intro, a, b, c and d items,
 * plus follow-up items b1, d1 and d2 that each carry their own branch name. check_branches_events
 * opens those branches from recorded events whose names are the b, d and d1 key prefixes with "1"
 * appended.
 */
using UnityEngine;

public class demons_front_castle_dialogtree : Dialog_tree
{
    string branch_b1 = "b1";
    string branch_d1 = "d1";
    string branch_d2 = "d2";
    public demons_front_castle_dialogtree()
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
        if (root.get_event("tdemonsfc_b_1"))
        {
            set_branch(branch_b1, true);
        }

        // d2 takes precedence over d1. When "tdemonsfc_d1_1" is recorded, this call does not set
        // d1, even if "tdemonsfc_d_1" is recorded too. With only the latter recorded, d1 is set.
        // b1 is checked independently.
        if (root.get_event("tdemonsfc_d1_1"))
        {
            set_branch(branch_d2, true);
        }
        else if (root.get_event("tdemonsfc_d_1"))
        {
            set_branch(branch_d1, true);
        }
    }

    public override void create_tree()
    {
        selected_item = new Dialog_item("tdemonsfc_intro_", 1, 9);
        // Besides serving as the starting dialog, the intro carries the event name "cid3demnames"
        // and disappears after being played.
        selected_item.event_name = "cid3demnames";
		selected_item.disapear_after_dialog();
        starting_dialog = selected_item;

        selected_item = new Dialog_item("tdemonsfc_introb_", 1, 4);
        secondary_start_dialog = selected_item;

        selected_item = new Dialog_item("tdemonsfc_a_", 1, 11);
        items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_b_", 1, 14);
        selected_item.event_name = "cidgstuff";
		items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_b1_", 1, 14,"none", "none", "none", branch_b1);
        items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_c_", 1, 5);
        items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_d_", 1, 9);
        // Items d and d1 are both marked to disappear after being played. Item d2 has no such
        // call.
        selected_item.disapear_after_dialog();
        items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_d1_", 1, 6,"none", "none", "none", branch_d1);
        selected_item.disapear_after_dialog();
        items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_d2_", 1, 7, "none", "none", "none", branch_d2);
        items.Add(selected_item);

        selected_item = new Dialog_item("tdemonsfc_exit_", 1, 4,"none", final_level, "none","none");
        items.Add(selected_item);

    }
}
