/*
 * Runs one character's conversation as menus of Dialog_items. Start calls create_tree to fill
 * items, so it must run before start_conversation. start_conversation sets
 * root.current_dialog_tree, resets level to "none" and plays the start item. Update times each
 * line and, after the last one, applies the item's effects and moves level to its link. Reaching
 * final_level ends the conversation.
 */
using System.Collections.Generic;
using UnityEngine;

// a character's conversation: menus of Dialog_items, each playing its Talk_items
public abstract class Dialog_tree : MonoBehaviour
{
    public Dialog_actor dialog_actor;
    public Dialog_item selected_item;
    public Dialog_item starting_dialog;
    public Dialog_item secondary_start_dialog;
    public List<Dialog_item> items = new List<Dialog_item>();
    public List<string> branches = new List<string>();
    public string final_level = "final_level";
    public string level = "none";
    public int talk_index;
    float talk_time;

    public abstract void create_tree();

    public virtual void Start()
    {
        create_tree();
    }

    public virtual void check_branches_events()
    {
    }

    /// <summary>
    /// Removing first keeps a name in the list at most once; passing false only closes it.
    /// </summary>
    public void set_branch(string name, bool open)
    {
        branches.Remove(name);
        if (open)
        {
            branches.Add(name);
        }
    }

    public void create_exit_link(string title, List<Talk_item> talk)
    {
        items.Add(new Dialog_item(title, "none", final_level, talk, "none"));
    }

    public virtual void start_conversation()
    {
        root.current_dialog_tree = this;
        level = "none";
        check_branches_events();
        if (starting_dialog != null)
        {
            // starting_dialog wins while it exists; Update clears it once it disappears, so later
            // meetings fall back to secondary_start_dialog.
            select_item(starting_dialog);
        }
        else if (secondary_start_dialog != null)
        {
            select_item(secondary_start_dialog);
        }
    }

    public virtual void end_conversation()
    {
        root.current_dialog_tree = null;
    }

    // the options on screen
    public List<Dialog_item> get_items()
    {
        // With level "none" and no branch open, only items of level "none" and branch "none" show,
        // kept in the order of items.
        return items.FindAll(item => item.level == level && (item.branch == "none" || branches.Contains(item.branch)));
    }

    public void select_item(Dialog_item item)
    {
        selected_item = item;
        start_talk(0);
    }

    void start_talk(int index)
    {
        talk_index = index;
        talk_time = 0;
        // dialog_sequence needs at least one line, since index 0 is read here directly.
        Talk_item talk = selected_item.dialog_sequence[index];
        (talk.actor != null ? talk.actor : dialog_actor).body.Play(talk.talk_animation);
    }

    void Update()
    {
        if (selected_item == null)
        {
            return;
        }
        talk_time += Time.deltaTime;
        // A 5 s line at Program.play's 0.5 s step ends on the tenth Update, when talk_time reaches
        // 5.0 and is no longer below it.
        if (talk_time < selected_item.dialog_sequence[talk_index].time)
        {
            return;
        }
        if (talk_index + 1 < selected_item.dialog_sequence.Count)
        {
            start_talk(talk_index + 1);
            return;
        }
        Dialog_item heard = selected_item;
        root.set_event(heard.title);
        if (heard.event_name != "none")
        {
            root.set_event(heard.event_name);
        }
        foreach (string branch in heard.open_branches)
        {
            set_branch(branch, true);
        }
        if (heard.disapear)
        {
            items.Remove(heard);
            if (starting_dialog == heard)
            {
                starting_dialog = null;
            }
        }
        // The level is changed and selected_item cleared before check_branches_events, so an
        // override sees the new menu. Program.play stops once selected_item is null.
        level = heard.link;
        selected_item = null;
        check_branches_events();
        if (level == final_level)
        {
            end_conversation();
        }
    }
}
