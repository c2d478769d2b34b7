// Level gameplayStyle3.
using UnityEngine;

public static partial class Levels
{
    static void Style3Level()
    {
    }
}
