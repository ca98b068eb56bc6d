/*
 * Holds the player's camera object; build_scene places it at (-4, 2, -10).
 */
using UnityEngine;

public class player_bh : MonoBehaviour
{
    public GameObject camera_properties;
}
