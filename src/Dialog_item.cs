/*
 * Holds one conversation option and what Dialog_tree reads from it. level picks the menu it shows
 * in and link the menu that follows. branch must be "none" or open for it to show. event_name,
 * disapear and open_branches are applied once its last line ends.
 */
using System.Collections.Generic;

// an option of a conversation and the lines it plays
public class Dialog_item
{
    public string title;
    public List<Talk_item> dialog_sequence = new List<Talk_item>();
    public string level;
    public string link;
    public string event_name;
    public string branch;
    public bool disapear;
    public List<string> open_branches = new List<string>();

    // lines prefix + first .. prefix + last
    public Dialog_item(string prefix, int first, int last, string level, string link, string event_name, string branch)
    {
        // The title is also the first line's key: prefix "x_" with 1 to 3 gives title "x_1" and
        // lines x_1, x_2 and x_3, each 5 s of "talk".
        title = prefix + first;
        for (int n = first; n <= last; n++)
        {
            dialog_sequence.Add(new Talk_item(prefix + n, "talk", true, 5.0f));
        }
        this.level = level;
        this.link = link;
        this.event_name = event_name;
        this.branch = branch;
    }

    public Dialog_item(string prefix, int first, int last)
    : this(prefix, first, last, "none", "none", "none", "none")
    {
    }

    public Dialog_item(string title, string level, string link, List<Talk_item> talk, string branch)
    {
        this.title = title;
        this.level = level;
        this.link = link;
        dialog_sequence.AddRange(talk);
        event_name = "none";
        this.branch = branch;
    }

    public void disapear_after_dialog()
    {
        disapear = true;
    }

    public void add_open_branch(string name)
    {
        open_branches.Add(name);
    }
}
