/*
 * Holds the Animator body on which a speaker's line animations play.
 */
using UnityEngine;

public class Dialog_actor : MonoBehaviour
{
    public Animator body;
}
