/*
 * Builds the dialog tree for the jeffrey character. create_tree makes a starting dialog, a
 * secondary start, items a through d and an exit link, all from one reused list of Talk_item
 * entries, each with a 5.0 time. While a conversation runs, the actor's body has its "nodrink"
 * flag set, and the flag is cleared again when the conversation ends. check_branches_events opens
 * branch "b" once the event attached to item a is recorded, and item b is created with branch "b",
 * which links it to item a.
 */
using System.Collections.Generic;
using UnityEngine;

public class Dialog_tree_jeffrey : Dialog_tree
{
    /// <summary>
    /// Shared key: create_tree assigns it as item a's event_name, and check_branches_events queries
    /// the same string, so a single change here keeps both in step.
    /// </summary>
    string event_jeff_tell_gluesolvent = "diag_jeffrey_a_1";
    public Dialog_tree_jeffrey()
    : base()
    {

    }

    public override void Start()
    {
        base.Start();
    }

    public override void start_conversation()
    {
        // Set before base.start_conversation runs, so the flag is already on when the base class
        // begins the conversation.
        dialog_actor.body.SetBool("nodrink", true);
        base.start_conversation();
    }

    public override void end_conversation()
    {
        // Cleared before the base class ends the conversation, which mirrors the order in
        // start_conversation.
        dialog_actor.body.SetBool("nodrink", false);
        base.end_conversation();
    }

    public override void check_branches_events()
    {
        // The base checks run first. This method only adds branch "b" on top of them and never
        // turns it off.
        base.check_branches_events();
        if (root.get_event(event_jeff_tell_gluesolvent))
        {
            set_branch("b", true);
        }
    }

    public override void create_tree()
    {
        List<Talk_item> talk_i = new List<Talk_item>();


        //start
        talk_i.Add(new Talk_item("diag_jeffrey_intro_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_3", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_4", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_5", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_6", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_7", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_intro_8", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_jeffrey_intro_1" , "none" , "none" , talk_i, "none");
		// Only the first start dialog is marked to disappear after being played. The secondary
		// start built next has no such call.
		selected_item.disapear_after_dialog();
        starting_dialog= selected_item;

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_jeffrey_introb_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_introb_2", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_jeffrey_intro_1" , "none" , "none" , talk_i, "none");
        secondary_start_dialog = selected_item;

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_jeffrey_a_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_a_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_a_3", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_a_4", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_a_5", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_jeffrey_a_1" , "none" , "none" , talk_i, "none");
        selected_item.event_name = event_jeff_tell_gluesolvent;
		items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_jeffrey_b_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_b_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_b_3", "talk", true, 5.0f));
        // The last argument "b" matches the branch name set in check_branches_events, so this item
        // belongs to the branch that item a's event opens.
        selected_item = new Dialog_item("diag_jeffrey_b_1" , "none" , "none" , talk_i, "b");
        items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_jeffrey_c_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_c_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_c_3", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_c_4", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_c_5", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_jeffrey_c_1" , "none" , "none" , talk_i, "none");
		items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_jeffrey_d_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_d_2", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_d_3", "talk", true, 5.0f));
        // This is the only entry in the tree with the "drink" animation instead of "talk".
        talk_i.Add(new Talk_item("diag_jeffrey_d_4", "drink", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_d_5", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_d_6", "talk", true, 5.0f));
        selected_item = new Dialog_item("diag_jeffrey_d_1" , "none" , "none" , talk_i, "none");
		items.Add(selected_item);

        talk_i.Clear();
        talk_i.Add(new Talk_item("diag_jeffrey_e_1", "talk", true, 5.0f));
        talk_i.Add(new Talk_item("diag_jeffrey_e_2", "talk", true, 5.0f));
        // The exit is built by create_exit_link from the e lines instead of being added to items
        // directly.
        create_exit_link("diag_jeffrey_e_1" , talk_i);
    }
}
