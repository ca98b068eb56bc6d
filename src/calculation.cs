using System;
using UnityEngine;

public static class calculation
{
    // sets the renderer's alpha, held between 0 and 1, keeping r, g and b
    public static void change_alpha(float alpha, SpriteRenderer renderer)
    {
        Color color = renderer.color;
        // 1.3 gives 1, and -0.2 gives 0.
        color.a = Math.Clamp(alpha, 0.0f, 1.0f);
        renderer.color = color;
    }
}
