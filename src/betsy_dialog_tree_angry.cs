/*
 * Builds betsy's dialog tree in two moods. On each call, check_branches_events sets either the
 * "happy" or the "angry" branch, depending on whether the "flyinlove" event is recorded.
 * create_tree tags most items with one of those two branches. Items d, e and dr are built only
 * when "cidknowromerocript" is already recorded at the time create_tree runs, while the mood is
 * checked again whenever branches are checked.
 */
using UnityEngine;

public class betsy_dialog_tree_angry : Dialog_tree
{
    string branch_angry = "angry";
    string branch_happy = "happy";
    public betsy_dialog_tree_angry()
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
        // Example: with "flyinlove" recorded, this call sets only "happy", and without it only
        // "angry". Neither branch is cleared here, so this method does not remove a mood set by an
        // earlier call.
        if (root.get_event("flyinlove"))
            {
            set_branch(branch_happy, true);
        }
        else
        {
            set_branch(branch_angry, true);
        }
    }
    public override void create_tree()
    {
        selected_item = new Dialog_item("betsy_intro_", 1, 10);
		selected_item.disapear_after_dialog();
        starting_dialog = selected_item;

        selected_item = new Dialog_item("betsy_introb_", 1, 2);
		selected_item.disapear_after_dialog();
        secondary_start_dialog = selected_item;

        // Items a, b, c and f use the angry branch. Items ar, br and cr use the happy one.
        selected_item = new Dialog_item("betsy_a_", 1, 5,"none", "none", "none", branch_angry);
        items.Add(selected_item);

        selected_item = new Dialog_item("betsy_b_", 1, 3,"none", "none", "none", branch_angry);
        items.Add(selected_item);

        selected_item = new Dialog_item("betsy_c_", 1, 14,"none", "none", "none", branch_angry);
        items.Add(selected_item);
        

        
        selected_item = new Dialog_item("betsy_f_", 1, 6,"none", "none", "none", branch_angry);
        items.Add(selected_item);

        selected_item = new Dialog_item("betsy_ar_", 1, 4, "none", "none", "none", branch_happy); 
        items.Add(selected_item);

        selected_item = new Dialog_item("betsy_br_", 1, 4,"none","none","none",branch_happy);
        items.Add(selected_item);

        selected_item = new Dialog_item("betsy_cr_", 1, 9,"none", "none", "none", branch_happy);
        selected_item.disapear_after_dialog();
        //dance-
        selected_item.dialog_sequence[3].talk_animation = "give";
        selected_item.dialog_sequence[3].skip_able = false;
        selected_item.dialog_sequence[3].time = 2.0f;
        
        items.Add(selected_item);
        

        //jump
        if (root.get_event("cidknowromerocript"))
        {
            selected_item = new Dialog_item("betsy_d_", 1, 3,"none", "none", "none", branch_angry);
             items.Add(selected_item);

            selected_item = new Dialog_item("betsy_e_", 1, 5, "none", "none", "none", branch_angry);
             items.Add(selected_item);
        
            selected_item = new Dialog_item("betsy_dr_", 1, 3, "none", "none", "none", branch_happy);
            items.Add(selected_item);
        }
        
        // The exit item passes final_level in the fifth position and "none" as its branch, so it
        // is not tied to either mood.
        selected_item = new Dialog_item("betsy_exit_", 1, 2, "none", final_level, "none", "none");
        items.Add(selected_item);
    }
}
