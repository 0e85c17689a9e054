/*
 * Sets a windowed 540 by 980 screen at 60 Hz on load.
 */
using UnityEngine;

public class GameInitial
{
    [RuntimeInitializeOnLoadMethod]
    static void OnRuntimeMethodLoad()
    {
        Screen.SetResolution(540, 980, false, 60);
    }
}
