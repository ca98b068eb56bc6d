/*
 * Static state for the whole run: event names that have happened, the tree being talked to, the
 * inventory and the player.
 */
using System.Collections.Generic;
using UnityEngine;

// the game's global state
public static class root
{
    public static List<string> events = new List<string>();
    public static Dialog_tree current_dialog_tree;
    public static inventory_bh inventory;
    public static player_bh player_script;

    public static bool get_event(string name)
    {
        return events.Contains(name);
    }

    public static void set_event(string name)
    {
        // A repeated name is ignored.
        if (!events.Contains(name))
        {
            events.Add(name);
        }
    }
}
