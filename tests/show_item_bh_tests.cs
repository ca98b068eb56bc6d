/*
 * Tests show_item_bh against the scene from Program.build_scene, rebuilt before each test. Items
 * start at the camera, reach the inventory's show_item_position with alpha 0 and are then
 * destroyed. init returns the delay for the next item, so items given the chained delay play one
 * after the other.
 */
using UnityEngine;
using Xunit;

public class show_item_bh_tests
{
    public show_item_bh_tests()
    {
        root.current_dialog_tree = null;
        Program.build_scene();
    }

    [Fact]
    public void two_items_fly_from_the_camera_to_the_inventory_one_after_the_other()
    {
        show_item_bh[] items = { Program.new_item(), Program.new_item() };
        float delay = items[0].init(new Sprite());
        Assert.Equal(2.0f, items[1].init(new Sprite(), delay));
        Vector2 camera = root.player_script.camera_properties.transform.position;
        Vector2 target = root.inventory.show_item_position.transform.position;
        Time.deltaTime = 0.1f;
        for (int frame = 1; frame <= 30; frame++)
        {
            foreach (show_item_bh item in items)
            {
                if (item.gameObject != null)
                {
                    item.gameObject.SendMessage("Update");
                }
            }
            // At 0.5 s both items are still at the camera: the first is shown, and the second
            // waits unseen with alpha 0.
            if (frame == 5)
            {
                Assert.Equal(camera, (Vector2)items[0].transform.position);
                Assert.Equal(camera, (Vector2)items[1].transform.position);
                Assert.Equal(1, items[0].sp_render.color.a);
                Assert.Equal(0, items[1].sp_render.color.a);
            }
            if (frame == 17)
            {
                Assert.True(((Vector2)items[0].transform.position - target).magnitude < 0.05f);
                Assert.Equal(0, items[0].sp_render.color.a);
            }
            if (frame == 20)
            {
                // The destroyed object compares equal to null through the stub's == operator.
                Assert.True(items[0].gameObject == null);
                Assert.Equal(1, items[1].sp_render.color.a);
            }
        }
        Assert.True(items[1].gameObject == null);
    }

    [Fact]
    public void init_adds_no_delay_in_a_conversation_and_destroys_the_item_while_the_inventory_is_open()
    {
        // Starting a conversation sets root.current_dialog_tree; with it set, init returns the
        // delay it was given.
        Program.build_character("dom_dialog_tree").start_conversation();
        Assert.Equal(0.5f, Program.new_item().init(new Sprite(), 0.5f));
        root.inventory.gameObject.SetActive(true);
        show_item_bh item = Program.new_item();
        Assert.Equal(0, item.init(new Sprite(), 0.5f));
        Assert.True(item.gameObject == null);
    }
}
