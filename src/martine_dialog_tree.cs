/*
 * Builds martine's dialog tree: an intro, a secondary intro, items a to d and an exit item. Item b
 * is tagged with branch "b" and carries the event name "cidknowmint". check_branches_events opens
 * that branch only while the "meattoiletp" event is not recorded.
 */
using UnityEngine;

public class martine_dialog_tree : Dialog_tree
{
    /// <summary>
    /// The branch name is the string "b". Item b passes this field as its branch argument.
    /// </summary>
    string branch_drink = "b";
    public martine_dialog_tree() : base()
    {
    }

    public override void Start()
    {
        base.Start();
    }

    public override void create_tree()
    {
        selected_item = new Dialog_item("diag_martine_intro_", 1, 12, "none", "none", "none", "none");
        selected_item.disapear_after_dialog();
        starting_dialog = selected_item;

        selected_item = new Dialog_item("diag_martine_introb_", 1, 2, "none", "none", "none", "none");
        secondary_start_dialog = selected_item;

        selected_item = new Dialog_item("diag_martine_a_", 1, 7, "none", "none", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("diag_martine_b_", 1, 11, "none", "none", "none", branch_drink);
        selected_item.event_name = "cidknowmint";
        items.Add(selected_item);

        selected_item = new Dialog_item("diag_martine_c_", 1, 8, "none", "none", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("diag_martine_d_", 1, 10, "none", "none", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("diag_martine_exit_", 1, 2, "none", final_level, "none", "none");
        items.Add(selected_item);
    }

    public override void check_branches_events()
    {
        base.check_branches_events();
        // The check is inverted: a missing event opens the branch. Once the event is recorded,
        // this method stops setting the branch but does not clear it.
        if (!root.get_event("meattoiletp"))
        {
            set_branch(branch_drink, true);
        }
    }
}
