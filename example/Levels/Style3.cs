// Level gameplayStyle3: the wall jumper; the hero stays on the left wall and a column of enemies scrolls down onto it.
using UnityEngine;

public static partial class Levels
{
    /// <summary>
    /// The materials and textures made first are single instances handed to powerDisplayer,
    /// powerIndicatorItem and player, so all three work on the same objects.
    /// </summary>
    static void Style3Level()
    {
        GameObject camera = Scene.Camera(0, 0, 10);
        Material powerMat = new Material(), backMat = new Material();
        Texture bird = new Texture(), shuriken = new Texture(), squirrel = new Texture();
        // Two walls at x -12 and 12 are named by the sign of x, and each scrolls with
        // uvAnimationRate (0, 1).
        foreach (float x in new[] { -12f, 12f })
        {
            GameObject wall = Scene.Make(x < 0 ? "leftWall" : "rightWall", null, x, 0);
            Scene.Add<MeshRenderer>(wall);
            Scene.Add<scrollWAll>(wall, "uvAnimationRate", new Vector2(0, 1));
        }
        Scene.Add<staticSpeed>(Scene.Make("speed"));
        GameObject score = Scene.Make("score", null, 0, 8);
        Scene.Add<TextMesh>(score);
        Scene.Add<scoreDisplayer>(score, "incrementSpeed", 25f);

        GameObject[] power = new GameObject[3];
        Renderer[] powerRenderers = new Renderer[3];
        // Three power slots sit at x -14, -13 and -12, y 7. Their renderers go to powerDisplayer
        // and the objects themselves go to player.
        for (int i = 0; i < 3; i++)
        {
            power[i] = Scene.Make("power" + (i + 1), null, -14 + i, 7);
            powerRenderers[i] = Scene.Add<SpriteRenderer>(power[i]);
        }
        GameObject indicator = Scene.Make("powerIndicator", null, -14, 8.5f);
        Scene.Add<MeshRenderer>(indicator).material = powerMat;
        GameObject back = Scene.Make("powerBack", indicator.transform);
        Scene.Add<MeshRenderer>(back).material = backMat;
        // backGroundRender reads the MeshRenderer added to back on the line before, so that order
        // must stay.
        Scene.Add<powerIndicatorItem>(indicator, "target", Vector3.one, "speed", 3f, "backGround", back.transform,
            "backGroundRender", back.GetComponent<MeshRenderer>(), "mat", powerMat,
            "backGroundRender2", Scene.Add<MeshRenderer>(Scene.Make("powerBack2", indicator.transform)));
        Scene.Add<powerDisplayer>(indicator, "bird", bird, "shuriken", shuriken, "squirrel", squirrel, "thisMat", powerMat,
            "powerDisplayerMaterial", backMat, "firstRenderer", powerRenderers[0], "secondRenderer", powerRenderers[1],
            "thirdRenderer", powerRenderers[2]);

        // The end menu: its texts, and the ray targets the joystick button picks.
        GameObject menu = Scene.Make("playAgainMenu");
        // These TextMesh objects are what the screen command prints as text lines.
        TextMesh best = Scene.Add<TextMesh>(Scene.Make("best", menu.transform, 0, 3));
        TextMesh height = Scene.Add<TextMesh>(Scene.Make("height", menu.transform, 0, 1.5f));
        string[] targets = { "playAgain", "Menu", "leaderBoard" };
        for (int i = 0; i < 3; i++)
            Scene.Box(Scene.Make(targets[i], menu.transform, -5 + i * 5, -2, -1), 3, 1.5f);
        // gameEndMenu is added only after its texts and targets exist as children.
        Scene.Add<gameEndMenu>(menu, "bestScoreTxtMesh", best, "currentScoreTxtMesh", height);
        Scene.Prefab(menu);
        GameObject[] effects = new GameObject[3];
        string[] effectNames = { "treeEffect", "killEffect", "shurikenEffect" };
        for (int i = 0; i < 3; i++)
            effects[i] = Scene.Prefab(Scene.Make(effectNames[i]));

        // The hero: its animation moves nothing, so it stays on the left wall and the column comes to it.
        GameObject hero = Scene.Make("player", null, -10, -5);
        // The negative y scale flips the hero vertically. The box added below is 0.2 by 0.25
        // before this scale.
        hero.transform.localScale = new Vector3(8, -8, .3f);
        Scene.Add<MeshRenderer>(hero);
        // FreezeAll keeps physics from moving the hero, and its box is a trigger.
        Scene.Add<Rigidbody>(hero, "constraints", RigidbodyConstraints.FreezeAll);
        Scene.Box(hero, .2f, .25f, true);
        Animation animation = Scene.Add<Animation>(hero);
        // Both jumps last 0.5 s, the three power clips 0.25 s each and both deaths 1 s.
        animation["leftToRightJump"].length = animation["rightToLeftJump"].length = .5f;
        for (int n = 1; n <= 3; n++)
            animation["powerAnimation" + n].length = .25f;
        animation["leftToDie"].length = animation["rightToDie"].length = 1;
        string[] states = { "runing", "lon", "bird", "ong", "squirrel" };
        // The array alternates a state name and that state's sprite transform: "runing", its
        // transform, "lon", its transform, and so on. It is passed as name and value pairs, so
        // each state name must be a field of playerSpritsController.
        object[] sprites = new object[10];
        for (int i = 0; i < 5; i++)
        {
            sprites[i * 2] = states[i];
            sprites[i * 2 + 1] = Scene.Add<SpriteRenderer>(Scene.Make(states[i] + "Sprite", hero.transform)).transform;
        }
        Scene.Add<playerSpritsController>(hero, sprites);
        GameObject ring = Scene.Make("shieldFollower", null, -10, -5);
        // The shield ring starts at zero scale with its renderer off.
        ring.transform.localScale = Vector3.zero;
        MeshRenderer shieldRender = Scene.Add<MeshRenderer>(ring, "enabled", false);
        Scene.Add<shieldPosition>(ring, "target", hero.transform, "speed", 3f);
        Scene.Add<SmoothFollow2D>(Scene.Make("glow", null, -10, -5), "target", hero.transform, "speed", 3f);
        player jumper = Scene.Add<player>(hero, "animSpeed", 1f, "playAgainMenu", menu, "grayEffect", Scene.Add<GrayscaleEffect>(camera),
            "shieldTransform", ring.transform, "shiledRender", shieldRender, "particleEfects", effects, "bird", bird,
            "shuriken", shuriken, "squirrel", squirrel, "powerMat", powerMat, "powerUIbackGroundMaterial", backMat,
            "powerColor", new[] { new Color(1, 1, 0), new Color(0, 0, 1), new Color(1, .5f, 0) }, "powerRenderers", power);
        // Each of the eight audio fields gets its own AudioSource on the hero.
        foreach (string sound in new[] { "jumpAudio", "runAudio", "deathAudio", "slashAudio", "sqKillAudio", "beeKillAudio", "powerAudio", "shieldAudio" })
            Scene.Set(jumper, sound, Scene.Sound(hero));

        // The column: one bee a second for Space to meet, then the shield, a tree that takes it and a tree that kills.
        GameObject column = Scene.Make("column");
        Scene.Add<treeTranslate>(column);
        // Every item is a child of column, so moving the column moves all of them. Each has a 2 by
        // 2 trigger box and is tagged enemy unless told otherwise.
        GameObject Item(string name, float x, float y, string tag = "enemy")
        {
            GameObject go = Scene.Make(name, column.transform, x, y);
            go.tag = tag;
            Scene.Box(go, 2, 2, true);
            return go;
        }
        // The bees stand 36.6 apart: 37, 73.6 and 110.2.
        Item("bee1", -10, 37);
        Item("bee2", -10, 73.6f);
        Item("bee3", -10, 110.2f);
        GameObject squaril = Item("squaril", 0, 55);
        Scene.Add<MeshRenderer>(squaril);
        Scene.Add<verticalMovementEnemy>(squaril, "runTextures", new[] { new Texture(), new Texture() },
            "moveMentSpeed", 1.5f, "runAnimationTextureSpeed", 5f);
        Scene.Add<shurikenEnemy>(Item("ninjaShuriken", 0, 30));
        // The shield is Untagged, so it is not an enemy like the other items.
        Item("shield", -10, 199, "Untagged");
        Item("tree1", -10, 235);
        Item("tree2", -10, 271);
    }
}
