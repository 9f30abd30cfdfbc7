/*
 * Maps a rect given in 960x640 design units to the current screen; on a 1920x1080 screen, (0, 0,
 * 960, 640) becomes the full screen.
 */
using System;
using UnityEngine;

[Serializable]
public class ScaledRect : MonoBehaviour
{
    public static float customHeight = 640f;
    public static float customWidth = 960f;

    public ScaledRect()
    {
    }

    public static Rect scaledRect(float x, float y, float width, float height)
    {
        x = (x * Screen.width) / customWidth;
        y = (y * Screen.height) / customHeight;
        width = (width * Screen.width) / customWidth;
        height = (height * Screen.height) / customHeight;
        return new Rect(x, y, width, height);
    }
}
