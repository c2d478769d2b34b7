// Level gameplayStyle5: ice lanes. Up/Down bring each coming ice to its true height under the player.
using System.Collections.Generic;
using UnityEngine;

public static partial class Levels
{
    static void Style5Level()
    {
        // The camera's x of -3 equals the showPosition given to S5GameUI below.
        Scene.Camera(-3, 0, 5);
        Scene.Add<S5GameManager>(Scene.Make("GameManager"));
        GameObject sound = Scene.Make("SoundManager");
        Scene.Add<S4SoundManager>(sound, "HitCoinSound", Scene.Sound(sound), "DieSound", Scene.Sound(sound));
        GameObject player = Scene.Make("Player", null, -6, 0.65f);
        Scene.Add<PSCharacterController>(player);
        Scene.Add<Rigidbody2D>(player);
        Scene.Box2D(player, 0.8f, 0.8f);
        GameObject list = Scene.Make("ListIce");
        // The prefab is built with placed false, so its box starts off and isTruePositon is false,
        // unlike the first ice.
        IceController prefab = Ice5(Scene.Make("Ice"), false);
        Scene.Prefab(prefab.gameObject);
        GameObject first = Scene.Make("Ice", list.transform, -5, 0);
        // Widened 1.34 times, the 2.7 box spans about -6.81 to -3.19 around x -5. Its top is at
        // 0.25, and the player's 0.8 box at y 0.65 has its bottom at 0.25, so the player starts
        // resting on it.
        first.transform.localScale = new Vector3(1.34f, 1, 1);
        Scene.Add<ListIceController>(list, "IceList", new List<IceController> { Ice5(first, true) },
            "IceNormal", prefab);
        GameObject ui = Scene.Make("GameUI");
        GameObject menu = Scene.Make("MenuEndGame");
        BWScore end = Scene.Score("EndScore", menu.transform, -1, 1.5f);
        BWScore best = Scene.Score("BestScore", menu.transform, -1, 0);
        // The style4 high score component is reused here with this menu's two digit scores.
        S4HighScore high = Scene.Add<S4HighScore>(menu, "currentScore", end, "highScore", best);
        // The up and down buttons send UpBtnClick and DownBtnClick to the ui object.
        Scene.Add<S5GameUI>(ui, "currentBWScore", Scene.Score("Score", null, -4, 4), "highScore", high,
            "upBtn", Button5("UpBtnClick", ui, null, 4, -1.5f),
            "downBtn", Button5("DownBtnClick", ui, null, 4, -3.5f),
            "MenuEndGame", menu.transform, "showPosition", new Vector3(-3, 0, 0));
        Button5("PlayBtn", ui, menu.transform, -2, -2);
        Button5("BackButton", ui, menu.transform, 0, -2);
        Button5("LeaderBoard", ui, menu.transform, 2, -2);
    }

    /// <summary>An ice: its sprite, its box (on only at its true height), two colours, and the scroll.</summary>
    static IceController Ice5(GameObject go, bool placed)
    {
        Scene.Add<MoveConst>(go);
        BoxCollider2D box = Scene.Add<BoxCollider2D>(go, "size", new Vector2(2.7f, 0.5f), "enabled", placed);
        return Scene.Add<IceController>(go, "IceCollider", box, "sprite", Scene.Add<SpriteRenderer>(go),
            "isTruePositon", placed, "hideColor", new Color(1, 1, 1, 0.3f), "showColor", new Color(1, 1, 1));
    }

    /// <summary>
    /// The object's name doubles as the MethodName sent to the controller. The screen command lists
    /// S5UIButton as a button.
    /// </summary>
    static S5UIButton Button5(string message, GameObject controller, Transform parent, float x, float y)
    {
        GameObject go = Scene.Make(message, parent, x, y);
        return Scene.Add<S5UIButton>(go, "ControllerOBJ", controller, "MethodName", message);
    }
}
