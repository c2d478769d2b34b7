// Level gameplayStyle6: the car. Gas and Brake drive it along a long ground to a death zone 60 m ahead.
using UnityEngine;

public static partial class Levels
{
    static void Style6Level()
    {
        // The car's 2 by 1 box at y 0 has its bottom at -0.5. The ground, 240 wide at (100, -1),
        // spans -20 to 220 with its top at -0.5, so the car starts on it.
        GameObject car = Scene.Make("Car");
        Scene.Add<Rigidbody2D>(car);
        Scene.Box2D(car, 2, 1);
        CarController2D drive = Scene.Add<CarController2D>(car);
        Scene.Add<S7CarController>(car, "car", drive, "TiresMeterial", new PhysicsMaterial2D());
        Scene.Box2D(Scene.Make("Ground", null, 100, -1), 240, 1);
        GameObject death = Scene.Make("DeathZone", null, 60, 0);
        Scene.Add<S7DeathTrigger>(death);
        // The death zone is a trigger 2 wide and 10 high, covering x 59 to 61.
        Scene.Box2D(death, 2, 10, true);
        // The camera is made after the car so Follow can take the car's transform.
        GameObject camera = Scene.Camera(-12, 0, 10);
        Scene.Add<Follow>(camera, "target", car.transform);
        Scene.Add<S7GameManager>(Scene.Make("GameManager"));
        // The UI is a child of the camera at z 10, so it moves with the camera.
        GameObject ui = Scene.Make("GameUI", camera.transform, 0, 0, 10);
        GameObject buttons = Scene.Make("InputButtons", ui.transform);
        // Brake is on the left at x -13, Gas on the right at 13, both at y -7.
        Pedal6("Brake", buttons.transform, -13, true);
        Pedal6("Gas", buttons.transform, 13, false);
        GameObject menu = Scene.Make("Menu", ui.transform, 0, 6);
        Scene.Add<S7GameUI>(ui, "currentScore", Text6("currentScore", ui.transform, -12, 8),
            "highScore", Text6("highScore", ui.transform, 12, 8),
            "HighScoreOnMenu", Text6("HighScoreOnMenu", menu.transform, 0, 0),
            "endScoreOnMenu", Text6("endScoreOnMenu", menu.transform, 0, -1.5f),
            "inputButtons", buttons.transform, "Menu", menu.transform, "PosShowMenu", new Vector3(0, 6, 0));
    }

    /// <summary>An input button: its two sprites and the box the camera's ray finds.</summary>
    static void Pedal6(string name, Transform parent, float x, bool brake)
    {
        GameObject go = Scene.Make(name, parent, x, -7);
        // This is a 3D BoxCollider, not Box2D, because the camera's ray finds it. The screen
        // command lists S7InputController as a button.
        Scene.Box(go, 3, 3);
        Scene.Add<S7InputController>(go, "isBrake", brake, "defaultSprite", Sprite6("Default", go.transform),
            "onTouchSprite", Sprite6("OnTouch", go.transform));
    }

    /// <summary>
    /// Returns the transform, which is what defaultSprite and onTouchSprite take.
    /// </summary>
    static Transform Sprite6(string name, Transform parent)
    {
        GameObject go = Scene.Make(name, parent);
        Scene.Add<SpriteRenderer>(go);
        return go.transform;
    }

    static TextMesh Text6(string name, Transform parent, float x, float y)
    {
        return Scene.Add<TextMesh>(Scene.Make(name, parent, x, y));
    }
}
