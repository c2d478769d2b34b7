// Level gameplayStyle5.
using UnityEngine;

public static partial class Levels
{
    static void Style5Level()
    {
    }
}
