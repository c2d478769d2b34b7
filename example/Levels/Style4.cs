// Level gameplayStyle4: the tubes; the character waits at x -8 for the first tap, tubes come from the right 10 apart.
using System.Collections.Generic;
using UnityEngine;

public static partial class Levels
{
    static void Style4Level()
    {
        Scene.Camera(0, -2.5f, 10);
        Scene.Add<S4GameManager>(Scene.Make("GameManager"));
        GameObject sounds = Scene.Make("SoundManager");
        Scene.Add<S4SoundManager>(sounds, "HitCoinSound", Scene.Sound(sounds), "jumpSound", Scene.Sound(sounds),
            "DieSound", Scene.Sound(sounds));

        // The UI: the pause button and the current digits on screen, and the menu hidden 30 above its place.
        GameObject ui = Scene.Make("GameUI");
        BWUIButton pause = Scene.Button("Pause", ui, null, 14, 5.5f);
        BWScore current = Scene.Score("Score", null, -1, 5.5f, 3);
        Vector3 showPosition = new Vector3(0, -2.5f, 0);
        GameObject menu = Scene.Make("Menu", null, 0, 27.5f);
        GameObject high = Scene.Make("HighScore", menu.transform, 0, 0);
        S4HighScore highScore = Scene.Add<S4HighScore>(high, "currentScore", Scene.Score("MenuScore", high.transform, -1, 4, 3),
            "highScore", Scene.Score("BestScore", high.transform, -1, 2, 3));
        Scene.Add<S4GameUI>(ui, "playButton", Scene.Button("Play", ui, menu.transform, -6, -2),
            "replayButton", Scene.Button("Replay", ui, menu.transform, -6, -2),
            "resumeButton", Scene.Button("Resume", ui, menu.transform, -6, -2),
            "leaderButton", Scene.Button("LeaderBoard", ui, menu.transform, 0, -2),
            "shareButton", Scene.Button("Share", ui, menu.transform, 0, -5),
            "pauseButton", pause, "menu", menu.transform, "currentBWScore", current, "highScore", highScore,
            "showPositon", showPosition);
        Scene.Button("BackButton", ui, menu.transform, 6, -2);
        menu.SetActive(false);

        // The character: no gravity of its own while alive; at mass 50 a tap lifts it about 1.3 and a tap
        // every 0.8 s holds its height.
        GameObject character = Scene.Make("Character", null, -8, 0);
        Scene.Add<SpriteRenderer>(character);
        Scene.Add<Rigidbody2D>(character, "gravityScale", 0f, "mass", 50f);
        Scene.Add<S4GMCharacterController>(character, "startPosition", new Vector3(-8, 0, 0), "force", 600f);
        GameObject trigger = Scene.Make("CharacterTrigger", character.transform);
        Scene.Box2D(trigger, 1, 1, true);
        Scene.Add<S4CharacterTrigger>(trigger);

        GameObject creator = Scene.Make("TubeCreator");
        S4TubeController Tube(Transform parent, float x, float y)
        {
            GameObject tube = Scene.Make("Tube", parent, x, y);
            Scene.Box2D(Scene.Make("Upper", tube.transform, 0, 12.5f), 2, 20);
            Scene.Box2D(Scene.Make("Lower", tube.transform, 0, -12.5f), 2, 20);
            return Scene.Add<S4TubeController>(tube);
        }
        S4TubeController prefab = Tube(null, 0, 0);
        Scene.Prefab(prefab.gameObject);
        Scene.Add<S4TubeCreator>(creator, "Tubelist", new List<S4TubeController> { Tube(creator.transform, 10, -.5f) },
            "distant", 10f, "TubePrefab", prefab);
    }
}
