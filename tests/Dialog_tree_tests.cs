/*
 * Tests each character's conversation through Program. build_character makes a fresh tree by class
 * name and runs Start, and play advances it in 0.5 s frames, giving each line as animation and
 * dialog key. Events in root outlive a tree, so rebuilding a character within a test meets it
 * again with what has happened since. The constructor clears them, and xUnit makes a new instance
 * for every test.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// root's events are static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Dialog_tree_tests
{
    public Dialog_tree_tests()
    {
        root.events.Clear();
        root.current_dialog_tree = null;
    }

    static List<string> options(Dialog_tree tree)
    {
        return tree.get_items().ConvertAll(item => item.title);
    }

    // the lines heard until no line plays: the body's animation and the dialog key
    static List<string> listen(Dialog_tree tree)
    {
        List<string> lines = new List<string>();
        // play returns once selected_item is null, after the chosen item's last line. It prints
        // the tree body's state, so a line played by another actor shows that body's last
        // animation.
        Program.play(tree, lines.Add);
        return lines;
    }

    static List<string> meet(Dialog_tree tree)
    {
        tree.start_conversation();
        return listen(tree);
    }

    static List<string> choose(Dialog_tree tree, string title)
    {
        // A title missing from the current menu gives null, and select_item then fails when
        // start_talk reads its lines.
        tree.select_item(tree.get_items().Find(item => item.title == title));
        return listen(tree);
    }

    [Fact]
    public void jeffrey_does_not_drink_while_he_talks_and_tells_b_after_a()
    {
        Dialog_tree tree = Program.build_character("Dialog_tree_jeffrey");
        // The first meeting plays eight lines and leaves nodrink set; leaving clears it, and the
        // next meeting plays the introb lines instead.
        Assert.Equal(8, meet(tree).Count);
        Assert.True(tree.dialog_actor.body.GetBool("nodrink"));
        Assert.Equal(new[] { "diag_jeffrey_a_1", "diag_jeffrey_c_1", "diag_jeffrey_d_1", "diag_jeffrey_e_1" }, options(tree));
        choose(tree, "diag_jeffrey_a_1");
        Assert.Contains("diag_jeffrey_b_1", options(tree));
        // Index 3 is the fourth line of d, told with its animation first.
        Assert.Equal("drink: diag_jeffrey_d_4", choose(tree, "diag_jeffrey_d_1")[3]);
        choose(tree, "diag_jeffrey_e_1");
        Assert.Null(root.current_dialog_tree);
        Assert.False(tree.dialog_actor.body.GetBool("nodrink"));
        Assert.Equal(new[] { "talk: diag_jeffrey_introb_1", "talk: diag_jeffrey_introb_2" }, meet(tree));
    }

    [Fact]
    public void betsy_is_angry_until_cid_flies_in_love_and_tells_of_romero_once_he_knows()
    {
        Dialog_tree tree = Program.build_character("betsy_dialog_tree_angry");
        meet(tree);
        Assert.Equal(new[] { "betsy_a_1", "betsy_b_1", "betsy_c_1", "betsy_f_1", "betsy_exit_1" }, options(tree));
        root.set_event("cidknowromerocript");
        // The new tree runs create_tree again, so its menu reflects the event set since; the first
        // tree is left as it was.
        tree = Program.build_character("betsy_dialog_tree_angry");
        meet(tree);
        Assert.Equal(new[] { "betsy_a_1", "betsy_b_1", "betsy_c_1", "betsy_f_1", "betsy_d_1", "betsy_e_1", "betsy_exit_1" }, options(tree));
        root.set_event("flyinlove");
        tree = Program.build_character("betsy_dialog_tree_angry");
        meet(tree);
        // With flyinlove set the menu becomes the r items, even though cidknowromerocript is still
        // set.
        Assert.Equal(new[] { "betsy_ar_1", "betsy_br_1", "betsy_cr_1", "betsy_dr_1", "betsy_exit_1" }, options(tree));
    }

    [Fact]
    public void bob_leads_to_his_menus_and_b1_plays_its_lines_once()
    {
        Dialog_tree tree = Program.build_character("bob_dialogtree");
        meet(tree);
        string[] top = { "bob_a_1", "bob_b_1", "bob_c_1", "bob_exit_1" };
        Assert.Equal(top, options(tree));
        choose(tree, "bob_a_1");
        Assert.Equal(new[] { "bob_a1_1", "bob_a2_1", "bob_a3_1", "bob_nvm" }, options(tree));
        // bob_nvm has one line and leads back to the top menu.
        Assert.Equal(new[] { "talk: bob_nvm" }, choose(tree, "bob_nvm"));
        Assert.Equal(top, options(tree));
        choose(tree, "bob_b_1");
        // Lines keyed "none" are still told, since play reports every change of line index.
        Assert.Equal(new[] { "talk: bob_b1_1", "change: bob_b1_2", "bike: bob_b1_3", "change_notalk: bob_b1_4", "talk: bob_b1_5",
            "change: bob_b1_6", "bike: none", "change: bob_b1_7", "talk: bob_b1_8", "talk: bob_b1_9", "talk: bob_b1_10",
            "give: bob_b1_11", "change_notalk: none", "boat: none", "change_notalk: none" }, choose(tree, "bob_b1_1"));
        // Once heard, b1 is no longer offered.
        Assert.Equal(new[] { "bob_b3_1", "bob_b2_1", "bob_nvm" }, options(tree));
    }

    [Fact]
    public void dan_has_no_first_intro_and_the_second_every_time()
    {
        Dialog_tree tree = Program.build_character("dan_house_dialogtree");
        // Meeting twice checks that every meeting plays the same intro, with no separate first
        // one.
        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(new[] { "talk: dh_dan_diag_intro_1", "talk: dh_dan_diag_intro_2" }, meet(tree));
            choose(tree, "dh_dan_diag_exit_1");
        }
    }

    [Fact]
    public void demons_name_themselves_once_give_stuff_and_tell_d_d1_d2_in_turn()
    {
        Dialog_tree tree = Program.build_character("demons_front_castle_dialogtree");
        // The first meeting plays nine lines and records cid3demnames; the last plays only four,
        // so the naming is not repeated.
        Assert.Equal(9, meet(tree).Count);
        Assert.True(root.get_event("cid3demnames"));
        choose(tree, "tdemonsfc_b_1");
        Assert.True(root.get_event("cidgstuff"));
        // Each of d, d1 and d2 takes the fifth place until it is heard, and then the next one
        // replaces it.
        foreach (string next in new[] { "tdemonsfc_d_1", "tdemonsfc_d1_1", "tdemonsfc_d2_1" })
        {
            Assert.Equal(new[] { "tdemonsfc_a_1", "tdemonsfc_b_1", "tdemonsfc_b1_1", "tdemonsfc_c_1", next, "tdemonsfc_exit_1" }, options(tree));
            choose(tree, next);
        }
        choose(tree, "tdemonsfc_exit_1");
        Assert.Equal(4, meet(tree).Count);
    }

    [Fact]
    public void dom_greets_every_time_and_tells_b_once()
    {
        Dialog_tree tree = Program.build_character("dom_dialog_tree");
        meet(tree);
        choose(tree, "domalone_b_1");
        choose(tree, "domalone_exit_1");
        // Having heard b and left, the intro still plays, while b is gone from the menu.
        Assert.Equal(new[] { "talk: domalone_intro_1", "talk: domalone_intro_2" }, meet(tree));
        Assert.Equal(new[] { "domalone_a_1", "domalone_c_1", "domalone_exit_1" }, options(tree));
    }

    [Fact]
    public void martine_tells_of_the_mint_only_before_the_meat_is_in_the_toilet()
    {
        Dialog_tree tree = Program.build_character("martine_dialog_tree");
        meet(tree);
        choose(tree, "diag_martine_b_1");
        Assert.True(root.get_event("cidknowmint"));
        // Setting meattoiletp before rebuilding hides b from the new tree's menu.
        root.set_event("meattoiletp");
        tree = Program.build_character("martine_dialog_tree");
        meet(tree);
        Assert.DoesNotContain("diag_martine_b_1", options(tree));
    }

    [Fact]
    public void walrus_offers_c_after_b_and_in_a_new_scene()
    {
        Dialog_tree tree = Program.build_character("walrus_dialog_tree");
        meet(tree);
        Assert.DoesNotContain("diag_walrus_tabern_c_1", options(tree));
        choose(tree, "diag_walrus_tabern_b_1");
        Assert.Contains("diag_walrus_tabern_c_1", options(tree));
        // The rebuilt tree still offers c, so what opened it is kept outside the tree.
        tree = Program.build_character("walrus_dialog_tree");
        meet(tree);
        Assert.Contains("diag_walrus_tabern_c_1", options(tree));
    }

    [Fact]
    public void a_line_plays_for_its_time()
    {
        Dialog_tree tree = Program.build_character("dom_dialog_tree");
        tree.start_conversation();
        // This is set after start_conversation and without play, so each Update adds one second.
        // On the fifth Update, talk_time reaches 5.0, is no longer below the first line's time,
        // and start_talk moves to index 1.
        Time.deltaTime = 1.0f;
        for (int second = 0; second < 5; second++)
        {
            Assert.Equal(0, tree.talk_index);
            tree.gameObject.SendMessage("Update");
        }
        Assert.Equal(1, tree.talk_index);
    }
}
