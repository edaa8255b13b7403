using UnityEngine;

/// <summary>
/// Global input settings read across the game; the two mode properties share one flag, so mouse
/// mode is always the opposite of touch mode.
/// </summary>
public static class Controls
{
    // Touch mode vs Mouse mode
    // Swipe mode vs Tap mode
    private static bool swipeToMove;
    private static bool touchMode = true;
    public static bool MouseMode { get { return !touchMode; } set { touchMode = !value; } }
    public static bool TouchMode { get { return touchMode; } set { touchMode = value; } }
    public static bool SwipeToMove { get { return swipeToMove; } set { swipeToMove = value; } }
}
