// Plays the engine's part, as Unity does in the game: builds the scene, calls Start and Update
// through SendMessage each frame, prints what is on screen and reads the player's choices.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // The first argument is required: show_item_bh runs the flying items, anything else must
        // name a Dialog_tree class.
        if (args[0] == "show_item_bh")
        {
            show_items();
            return;
        }
        // Later arguments become events before the character is built, so its Start already sees
        // them.
        for (int i = 1; i < args.Length; i++)
        {
            root.set_event(args[i]);
        }
        Dialog_tree tree = build_character(args[0]);
        tree.start_conversation();
        while (true)
        {
            play(tree, Console.WriteLine);
            List<Dialog_item> options = tree.get_items();
            // A null current tree means end_conversation ran, so the options are not offered.
            if (root.current_dialog_tree == null)
            {
                Console.WriteLine("(the conversation is over: an empty line talks again)");
            }
            else
            {
                for (int i = 0; i < options.Count; i++)
                {
                    Console.WriteLine((i + 1) + ". " + options[i].title);
                }
            }
            // ReadLine gives null at the end of input, which ends the program.
            string choice = Console.ReadLine();
            if (choice == null)
            {
                return;
            }
            // An empty line restarts only after the end; during a conversation only a number from
            // 1 to the option count picks, and anything else shows the menu again.
            if (root.current_dialog_tree == null && choice == "")
            {
                tree.start_conversation();
            }
            else if (root.current_dialog_tree != null && int.TryParse(choice, out int n) && n >= 1 && n <= options.Count)
            {
                tree.select_item(options[n - 1]);
            }
        }
    }

    // the character as the scene holds it: the tree, a Dialog_actor and its Animator body
    public static Dialog_tree build_character(string tree_class)
    {
        GameObject character = new GameObject(tree_class);
        // The name must be a concrete Dialog_tree subclass in the assembly that holds Dialog_tree.
        Dialog_tree tree = (Dialog_tree)character.AddComponent(typeof(Dialog_tree).Assembly.GetType(tree_class));
        // Actor and body are attached before Start is sent, so create_tree already finds them.
        tree.dialog_actor = character.AddComponent<Dialog_actor>();
        tree.dialog_actor.body = character.AddComponent<Animator>();
        character.SendMessage("Start");
        return tree;
    }

    // frames of a fixed step while a line plays; each line is told as it starts: the body's animation and the dialog key
    public static void play(Dialog_tree tree, Action<string> tell)
    {
        // With 0.5 s frames a 5.0 s line lasts 10 frames.
        Time.deltaTime = 0.5f;
        Dialog_item item = null;
        int index = -1;
        // This ends once Update finishes the last line and clears selected_item.
        while (tree.selected_item != null)
        {
            // A line is told once, when either the item or the index changes. A newly selected
            // item starts again at index 0.
            if (tree.selected_item != item || tree.talk_index != index)
            {
                item = tree.selected_item;
                index = tree.talk_index;
                tell(tree.dialog_actor.body.state + ": " + item.dialog_sequence[index].dialog);
            }
            tree.gameObject.SendMessage("Update");
        }
    }

    // the player's camera and the inventory, closed, with its show_item_position
    public static void build_scene()
    {
        GameObject camera = new GameObject("camera");
        camera.transform.position = new Vector3(-4, 2, -10);
        root.player_script = new GameObject("player").AddComponent<player_bh>();
        root.player_script.camera_properties = camera;
        root.inventory = new GameObject("inventory").AddComponent<inventory_bh>();
        root.inventory.transform.position = new Vector3(6, -3, 0);
        root.inventory.show_item_position = new GameObject("show_item_position");
        root.inventory.show_item_position.transform.position = new Vector3(7, -4, 0);
        // The inventory starts closed.
        root.inventory.gameObject.SetActive(false);
    }

    // an item as its prefab stands: show_item_bh and its SpriteRenderer
    public static show_item_bh new_item()
    {
        GameObject item = new GameObject("item");
        show_item_bh shown = item.AddComponent<show_item_bh>();
        shown.sp_render = item.AddComponent<SpriteRenderer>();
        return shown;
    }

    static void show_items()
    {
        build_scene();
        List<show_item_bh> items = new List<show_item_bh>();
        float delay = 0;
        // Each init gets the previous item's returned delay, so the items fly one after the other.
        for (int i = 0; i < 2; i++)
        {
            items.Add(new_item());
            delay = items[i].init(new Sprite(), delay);
        }
        Time.deltaTime = 0.1f;
        // This runs until every item is destroyed; a destroyed object compares equal to null.
        for (int frame = 1; items.Exists(item => item.gameObject != null); frame++)
        {
            string line = (frame * 0.1f).ToString("0.0") + " s";
            foreach (show_item_bh item in items)
            {
                if (item.gameObject != null)
                {
                    item.gameObject.SendMessage("Update");
                }
                Vector3 p = item.transform.position;
                line += item.gameObject == null ? " | destroyed" : $" | ({p.x:0.00}, {p.y:0.00}) alpha {item.sp_render.color.a:0.00}";
            }
            Console.WriteLine(line);
        }
    }
}
