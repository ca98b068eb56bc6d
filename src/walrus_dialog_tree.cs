/*
 * Builds the walrus tavern dialog tree: a starting dialog, a secondary start, items a to e, and an
 * exit link from the f lines. Each part is made from one Talk_item list that is cleared and
 * refilled. The key "cidwalkeyknow" links three places. Start adds it to branches when that event
 * is already recorded, item b names it as both its open branch and its event, and item c is
 * created inside that branch. check_branches_events is empty and does not call the base, so branch
 * state comes only from Start and the items.
 */
using System.Collections.Generic;
using UnityEngine;

public class walrus_dialog_tree : Dialog_tree
{
    public walrus_dialog_tree() : base()
    {
    }

    public override void Start()
    {
        // check for map data external things
        if (root.get_event("cidwalkeyknow"))
        {
            // This runs before base.Start, so the branch is already in the list when the base
            // start-up runs.
            branches.Add("cidwalkeyknow");
        }
        base.Start();
    }

    public override void check_branches_events()
    {
    }

    public override void create_tree()
    {
        if (root.get_event("act2"))
        {
            tree_act1();
        }
        else
        {
            tree_act1();
        }
    }

    /// <summary>
    /// Builds every item of the tree. Each item takes the first key of its lines as its title, and
    /// every item except c uses "none" as its branch.
    /// </summary>
    void tree_act1()
    {
        // One list is reused for all items: it is filled, passed to a Dialog_item or to
        // create_exit_link, then cleared for the next item.
        List<Talk_item> talk_i = new List<Talk_item>();

        talk_i.Add(new Talk_item("diag_walrus_tabern_intro_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_intro_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_intro_3", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_walrus_tabern_intro_1" , "none" , "none" , talk_i, "none");
        // Only the starting dialog is marked to disappear after being played. The secondary start
        // built next has no such call.
        selected_item.disapear_after_dialog();
        starting_dialog = selected_item;

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_introb_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_introb_2", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_walrus_tabern_introb_1" , "none" , "none" , talk_i, "none");
        secondary_start_dialog = selected_item;

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_a_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_a_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_a_3", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_a_4", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_a_5", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_a_6", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_walrus_tabern_a_1" , "none" , "none" , talk_i, "none");
        items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_3", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_4", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_5", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_6", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_7", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_8", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_9", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_10", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_11", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_12", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_13", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_14", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_15", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_16", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_17", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_18", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_b_19", "talk", true, 5.0f));
        // Nineteen b lines make this the longest item in the tree.
        selected_item = new Dialog_item("diag_walrus_tabern_b_1" , "none" , "none" , talk_i, "none");
        // The item opens "cidwalkeyknow" and records the same string as its event, which matches
        // the check in Start and the branch of item c below.
        selected_item.add_open_branch("cidwalkeyknow");
        selected_item.event_name = "cidwalkeyknow";
        items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_c_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_c_2", "talk", true, 5.0f));
        // The last argument "cidwalkeyknow" places item c in the branch that item b opens and that
        // Start adds when the event is recorded.
        selected_item = new Dialog_item("diag_walrus_tabern_c_1" , "none" , "none" , talk_i, "cidwalkeyknow");
        items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_d_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_d_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_d_3", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_walrus_tabern_d_1" , "none" , "none" , talk_i, "none");
        items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_e_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_e_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_e_3", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_e_4", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_e_5", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_walrus_tabern_e_1" , "none" , "none" , talk_i, "none");
        items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_walrus_tabern_f_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_walrus_tabern_f_2", "talk", true, 5.0f));
        // As in the jeffrey tree, the exit is built by create_exit_link from the f lines instead
        // of being added to items.
        create_exit_link("diag_walrus_tabern_f_1", talk_i);
    }
}
