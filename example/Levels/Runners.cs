// Levels gameplay (style1) and gameplayStyle02 (style2): the runners. The player stays in place while
// ground pieces move left under it; the camera, manager and menus are the same in both.
using System.Collections.Generic;
using UnityEngine;

public static partial class Levels
{
    const int GroundLayer = 8, PlayerLayer = 9;

    static void GameplayLevel()
    {
        RunnerCommon(4.25f, 0.83f, "gameplay");
        GameObject player = RunnerPlayer(-4.22f, -1.7f, 0.3f, 2.5f);
        Scene.Add<GMCharacterController>(player, "myAnimator", Scene.Add<Animator>(player), "jumpSound", Scene.Sound(player),
            "startPosition", player.transform.position, "groundCheck1", Check(player, -0.4f), "groundCheck2", Check(player, 0),
            "groundCheck3", Check(player, 0.4f));
        // Floors on top at -2.5, balls at the player's height; a gap is 3 wide.
        float[] balls = { 12, -1.7f, 22, -1.7f, 32, -1.7f };
        Floors(Piece<GroundController>("StartGround", -10, 0, true, balls), 62, -3);
        float[][] gaps = { new float[0], new float[] { 40 }, new float[0], new float[] { 40 }, new float[0], new float[] { 25 }, new float[] { 20, 45 } };
        GroundController[] pool = new GroundController[gaps.Length];
        for (int i = 0; i < pool.Length; i++)
            pool[i] = Floors(Piece<GroundController>("Ground" + (i + 1), 100, 0, false, balls), 62, -3, gaps[i]).GetComponent<GroundController>();
        Scene.Add<GroundCeartor>(Scene.Make("GroundCeartor"), "groundsource", pool);
    }

    static void GameplayStyle02Level()
    {
        RunnerCommon(0, 0, "gameplayStyle02");
        GameObject player = RunnerPlayer(-4, -2.2f, 1, 0.8f);
        Scene.Add<GMCharacterController2>(player, "jumpSound", Scene.Sound(player), "startPosition", player.transform.position,
            "groundCheck1", Check(player, -0.3f), "groundCheck2", Check(player, 0.3f));
        // Pieces stand at -4.65: floor on top at -3, ceiling below at 3, balls at both heights.
        float[] balls = { 15, 2.45f, 35, 6.85f, 55, 2.45f };
        Floors(Floors(Piece<GroundController2>("StartGround", -15, -4.65f, true, balls), 77, 1.15f), 77, 8.15f);
        float[][] floorGaps = { new float[0], new float[] { 40 }, new float[0], new float[0], new float[0], new float[] { 20 }, new float[] { 20 } };
        float[][] ceilingGaps = { new float[0], new float[0], new float[0], new float[] { 40 }, new float[0], new float[] { 55 }, new float[] { 50 } };
        GroundController2[] pool = new GroundController2[floorGaps.Length];
        for (int i = 0; i < pool.Length; i++)
            pool[i] = Floors(Floors(Piece<GroundController2>("Ground" + (i + 1), 100, -4.65f, false, balls), 77, 1.15f, floorGaps[i]),
                77, 8.15f, ceilingGaps[i]).GetComponent<GroundController2>();
        Scene.Add<GroundCeartor2>(Scene.Make("GroundCeartor2"), "groundsource", pool);
    }

    /// <summary>The camera, the manager, the achievements and the menus that both runners share.</summary>
    static void RunnerCommon(float cameraX, float cameraY, string gamePlayName)
    {
        GameObject camera = Scene.Camera(cameraX, cameraY, 5);
        Scene.Add<FollowCamera>(camera);
        GameObject manager = Scene.Make("GameManager");
        Scene.Add<GameManager>(manager, "AudioGetCoin", Scene.Sound(manager), "GamePlayName", gamePlayName);
        Scene.Add<GameAchievements>(Scene.Make("GameAchievements"));
        Transform ui = Scene.Make("UI", camera.transform, 0, 0, 10).transform;
        GameObject controller = Scene.Make("GameUI", ui);
        Transform menu = Scene.Make("Menu", ui, 0, 20).transform;
        GameObject numbers = Scene.Make("HighScore", menu, 0, 3);
        HighScore highScore = Scene.Add<HighScore>(numbers, "currentScore", Scene.Score("RoundScore", numbers.transform, -3, 0),
            "highScore", Scene.Score("BestScore", numbers.transform, 1, 0));
        Scene.Add<GameUI>(controller, "menu", menu, "highScore", highScore, "currentBWScore", Scene.Score("CurrentScore", ui, -1, 4),
            "playButton", Scene.Button("Play", controller, menu, 0, 1),
            "replayButton", Scene.Button("Replay", controller, menu, 0, 1),
            "resumeButton", Scene.Button("Resume", controller, menu, 0, 1),
            "leaderButton", Scene.Button("LeaderBoard", controller, menu, -4.5f, -1.5f),
            "AchivementButton", Scene.Button("ShowAchivement", controller, menu, -1.5f, -1.5f),
            "RateButton", Scene.Button("Rate", controller, menu, 1.5f, -1.5f),
            "shareButton", Scene.Button("Share", controller, menu, 4.5f, -1.5f),
            "pauseButton", Scene.Button("Pause", controller, ui, 7, 4),
            "recordButton", Scene.Button("Record", controller, ui, 7, 2.5f),
            "stopRecordButton", Scene.Button("StopRecord", controller, ui, 7, 2.5f));
        Scene.Button("Back", controller, menu, 0, -3);
    }

    static GameObject RunnerPlayer(float x, float y, float mass, float gravityScale)
    {
        GameObject player = Scene.Make("Player", null, x, y);
        player.layer = PlayerLayer;
        Scene.Add<Rigidbody2D>(player, "mass", mass, "gravityScale", gravityScale);
        Scene.Box2D(player, 1, 1.6f);
        return player;
    }

    /// <summary>A ground check a little under the player's feet.</summary>
    static Transform Check(GameObject player, float x) { return Scene.Make("GroundCheck", player.transform, x, -0.95f).transform; }

    /// <summary>
    /// A ground piece with its balls, pairs of x and y. The balls are made first, so that they start,
    /// and keep their place, before a pool piece's own Start switches the piece off.
    /// </summary>
    static GameObject Piece<T>(string name, float x, float y, bool start, float[] balls) where T : Component, new()
    {
        List<GameObject> made = new List<GameObject>();
        for (int i = 0; i < balls.Length; i += 2)
        {
            GameObject ball = Scene.Make("Ball", null, x + balls[i], y + balls[i + 1]);
            Scene.Add<AddScoreTrigger>(ball, "ami", Scene.Add<Animator>(ball));
            made.Add(ball);
        }
        GameObject piece = Scene.Make(name, null, x, y);
        Scene.Add<T>(piece, "isStartGround", start, "active", start);
        foreach (GameObject ball in made)
            ball.transform.parent = piece.transform;
        return piece;
    }

    /// <summary>Boxes a unit high on layer Ground along the piece, broken by a gap 3 wide at each gap's x.</summary>
    static GameObject Floors(GameObject piece, float length, float y, params float[] gaps)
    {
        float from = 0;
        foreach (float to in new List<float>(gaps) { length })
        {
            GameObject floor = Scene.Make("Floor", piece.transform, (from + to) / 2, y);
            floor.layer = GroundLayer;
            Scene.Box2D(floor, to - from, 1);
            from = to + 3;
        }
        return piece;
    }
}
