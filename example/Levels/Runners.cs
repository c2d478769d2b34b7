// Levels gameplay (style1) and gameplayStyle02 (style2): the runners.
using UnityEngine;

public static partial class Levels
{
    static void GameplayLevel()
    {
    }

    static void GameplayStyle02Level()
    {
    }
}
