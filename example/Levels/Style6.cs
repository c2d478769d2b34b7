// Level gameplayStyle6.
using UnityEngine;

public static partial class Levels
{
    static void Style6Level()
    {
    }
}
