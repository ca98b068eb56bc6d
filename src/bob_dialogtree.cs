/*
 * Builds bob's dialog tree: a starting dialog and a secondary start, top-level items, an "a" group
 * (a1 to a3), a "b" group (b1 to b3) and an exit item with final_level. The top-level items bob_a_
 * and bob_b_ pass "a" or "b" in the fifth argument, the same value the group items pass in their
 * fourth and fifth. After construction, item b1 is reshaped by inserting and appending entries.
 * Each group also gets its own "bob_nvm" item, and check_branches_events adds nothing to the base
 * class.
 */
using UnityEngine;

public class bob_dialogtree : Dialog_tree
{
    public bob_dialogtree()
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
        selected_item = new Dialog_item("bob_intro_", 1, 13);
		selected_item.disapear_after_dialog();
        starting_dialog = selected_item;

        selected_item = new Dialog_item("bob_introb_", 1, 2);
		selected_item.disapear_after_dialog();
        secondary_start_dialog = selected_item;

        // The fifth argument "a" is the same value the a1 to a3 items pass in their fourth and
        // fifth positions.
        selected_item = new Dialog_item("bob_a_", 1, 2,"none", "a", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_b_", 1, 2, "none", "b", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_c_", 1, 15, "none", "none", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_exit_", 1, 3, "none", final_level, "none", "none");
        items.Add(selected_item);
        //a===============================================================
        selected_item = new Dialog_item("bob_a1_", 1, 12, "a", "a", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_a2_", 1, 7, "a", "a", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_a3_", 1, 16, "a", "a", "none","none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_b3_", 1, 4,"b","b", "none", "none");
        items.Add(selected_item);

        selected_item = new Dialog_item("bob_b1_", 1, 11,"b","b", "none", "none");
        // These edits use the indices produced by the constructor, so they must run before the
        // Insert below shifts the entries.
        selected_item.dialog_sequence[3].time = 0.0f;
        selected_item.dialog_sequence[1].talk_animation = "change";
        selected_item.dialog_sequence[2].talk_animation = "bike";
        selected_item.dialog_sequence[3].talk_animation = "change_notalk";

        selected_item.dialog_sequence[5].talk_animation = "change";
        selected_item.dialog_sequence[6].talk_animation = "change";
        // Index 10 is read before the Insert, so bob_b1_ must yield at least 11 entries. After the
        // Insert, this "give" entry moves to index 11.
        selected_item.dialog_sequence[10].talk_animation = "give";
        selected_item.dialog_sequence[10].time = 1.0f;
        selected_item.dialog_sequence[10].skip_able = false;

        // Insert shifts every entry from index 6 onward up by one, so the "change" entry set at
        // index 6 above becomes index 7. The new entry at 6 uses entry 1's actor with the "bike"
        // animation.
        selected_item.dialog_sequence.Insert(6, new Talk_item("none" , "talk" , true , 5.0f));
        selected_item.dialog_sequence[6].talk_animation = "bike";
        selected_item.dialog_sequence[6].time = 0.0f;
        selected_item.dialog_sequence[6].actor = selected_item.dialog_sequence[1].actor;

        // With 11 entries from the constructor, the Insert makes 12 and these three Adds make 15,
        // so indices 12, 13 and 14 below point exactly at the appended entries. A different count
        // from the constructor would shift them.
        selected_item.dialog_sequence.Add(new Talk_item("none" , "talk" , true , 5.0f));
        selected_item.dialog_sequence.Add(new Talk_item("none" , "talk" , true , 5.0f));
        selected_item.dialog_sequence.Add(new Talk_item("none" , "talk" , true , 5.0f));

        selected_item.dialog_sequence[12].time = 1.0f;
        selected_item.dialog_sequence[12].actor = selected_item.dialog_sequence[1].actor;
        selected_item.dialog_sequence[12].talk_animation = "change_notalk";
        
        
        selected_item.dialog_sequence[13].time = 0.0f;
        selected_item.dialog_sequence[13].talk_animation = "boat";
        selected_item.dialog_sequence[13].actor = selected_item.dialog_sequence[1].actor;

        selected_item.dialog_sequence[14].time = 0.0f;
        selected_item.dialog_sequence[14].talk_animation = "change_notalk";
        selected_item.dialog_sequence[14].actor = selected_item.dialog_sequence[1].actor;
		// This call comes after all sequence edits, so the whole reshaped item is marked to
		// disappear after being played.
		selected_item.disapear_after_dialog();
		items.Add(selected_item);

        selected_item = new Dialog_item("bob_b2_", 1, 5,"b","b", "none", "none");
		items.Add(selected_item);

        selected_item = new Dialog_item("bob_nvm", 1, 1,"a","none", "none", "none");
		// The title and the first entry's text are overwritten with the bare key after
		// construction.
		selected_item.title = "bob_nvm";
        selected_item.dialog_sequence[0].dialog = "bob_nvm";
		items.Add(selected_item);
        
        // This is the same nvm item again, with "b" in the fourth argument instead of "a". The two
        // copies share title and text.
        selected_item = new Dialog_item("bob_nvm", 1, 1,"b","none", "none", "none");
		selected_item.title = "bob_nvm";
        selected_item.dialog_sequence[0].dialog = "bob_nvm";
		items.Add(selected_item);

    }
}
