/*
 * Shows a sprite that fades in at the camera, then glides to the inventory's item slot and fades
 * out before destroying itself. init must run first: it shifts all three timers by the delay and
 * sets the sprite, scale and first target. Update compares one running clock against those timers.
 */
using UnityEngine;

public class show_item_bh : MonoBehaviour
{
    public SpriteRenderer sp_render;

    float alpha_speed = 5.0f;
    float time_acum;
    float move_speed = 5.0f;
    float soft_speed;
    float time_to_escape = 0.8f;
    float time_to_destroy = 1.6f;
    float time_to_fade = 0.1f;

    Vector2 target_posi;

    bool fade = true;

    /// <summary>
    /// Destroys itself and returns 0 if the renderer or inventory is missing or the inventory is
    /// open; otherwise returns delay plus increment, e.g. 0 + 1.0 = 1.0, with the increment dropped
    /// during dialog.
    /// </summary>
    public float init(Sprite _sp, float _delay = 0, float _delay_inc = 1.0f)
    {
        if (sp_render == null ||
            root.inventory == null ||
            root.inventory.isActiveAndEnabled)
        {
            Destroy(this.gameObject);
            return 0;
        }

        time_to_fade += _delay;
        time_to_destroy += _delay;
        time_to_escape += _delay;

        this.gameObject.transform.position = root.player_script.camera_properties.transform.position;

        this.gameObject.transform.localScale = root.inventory.transform.localScale;

        target_posi = root.inventory.transform.position;

        sp_render.sprite = _sp;

        if (root.current_dialog_tree != null)
        {
            _delay_inc = 0;
        }
        return _delay + _delay_inc;
    }



    void fade_obj()
    {
        if (fade)
        {
            calculation.change_alpha(sp_render.color.a + (alpha_speed * Time.deltaTime), sp_render);
        }
        else
        {
            calculation.change_alpha(sp_render.color.a - (alpha_speed * Time.deltaTime), sp_render);
        }
    }

    // Update is called once per frame
    void Update()
    {
        time_acum += Time.deltaTime;
        if (time_acum > time_to_escape)
        {
            // Speed scales with the remaining distance, so the sprite eases in; e.g. 2 units away
            // moves at 10 units per second.
            soft_speed = ((Vector2)transform.localPosition - target_posi).magnitude * move_speed;
            target_posi = root.inventory.show_item_position.transform.position;
            transform.localPosition = Vector2.MoveTowards(transform.localPosition, target_posi, Time.deltaTime * soft_speed);
        }
        else
        {
            this.gameObject.transform.position = root.player_script.camera_properties.transform.position;
      
        }
        if (time_acum > time_to_destroy)
        {
            // After this time alpha only falls, so destruction waits for it to reach zero.
            fade = false;
            if (sp_render.color.a <= 0)
            {
                Destroy(this.gameObject);
            }
        }
        if (time_acum > time_to_fade)
        {
            fade_obj();
        }

    }
}
