// one line of a conversation
public class Talk_item
{
    public string dialog;
    public string talk_animation;
    public bool skip_able;
    /// <summary>
    /// Seconds the line holds before the next one starts.
    /// </summary>
    public float time;
    public Dialog_actor actor; // null: the tree's dialog_actor

    public Talk_item(string dialog, string talk_animation, bool skip_able, float time)
    {
        this.dialog = dialog;
        this.talk_animation = talk_animation;
        this.skip_able = skip_able;
        this.time = time;
    }
}
