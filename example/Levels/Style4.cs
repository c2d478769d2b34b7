// Level gameplayStyle4.
using UnityEngine;

public static partial class Levels
{
    static void Style4Level()
    {
    }
}
