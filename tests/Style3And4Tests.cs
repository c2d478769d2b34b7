// The wall jumper (gameplayStyle3) and the tubes (gameplayStyle4), played through Login.
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the style3 wall jumper and the style4 tubes end to end, each test starting a new Session
/// and clicking its level's button on Login. Assertions read the games' static state
/// (player.instance, scoreDisplayer.score, S4GameManager.state) together with PlayerPrefs and
/// PlayGameServices.submittedScores. Most tests end by checking that the engine log holds no
/// exception. Collisions are forced rather than steered: Meet teleports an enemy onto the hero, and
/// Shuriken clones the scene's ninjaShuriken.
/// </summary>
public class Style3And4Tests
{
    /// <summary>
    /// Counts the active objects in powerRenderers, which the tests compare with powerCount. For
    /// example, two bees met in a row give 2 and 2.
    /// </summary>
    static int Indicators() { return player.instance.powerRenderers.Count(r => r.activeSelf); }

    /// <summary>The enemy meets the hero: it is moved onto it and three frames run.</summary>
    static void Meet(Session s, GameObject enemy)
    {
        enemy.transform.position = player.instance.transform.position;
        // Callers read powerCount right after Meet returns, so the collision must be handled
        // inside this wait.
        s.Type("wait 0.05");
    }

    /// <summary>
    /// Each call makes a fresh clone of the ninjaShuriken object, so one test can meet several
    /// shurikens in a row.
    /// </summary>
    static GameObject Shuriken() { return (GameObject)Object.Instantiate(Host.Find("ninjaShuriken")); }

    [Fact]
    public void Style3SpaceKillsBeesIntoPowerAndTheWallHitEndsTheRound()
    {
        Session s = new Session();
        // Space is pressed one second into the level, and the height checks below are measured
        // against Time.timeSinceLevelLoad.
        s.Type("click PlayStyle3", "wait 1", "key space");
        player p = player.instance;
        float height = scoreDisplayer.score;
        Assert.True(!p.isLeft && p.animation.isPlaying);
        // The height grows by its speed (25) a second of game time, whatever the frame rate.
        Assert.InRange(height, 25 * Time.timeSinceLevelLoad - 1.25f, 25 * Time.timeSinceLevelLoad + 1.25f);
        // So does the power backdrop's pulse (speed 3), though its invoke runs more often than the frames.
        Assert.InRange(Host.Find("powerIndicator").GetComponent<powerIndicatorItem>().count, 3 * Time.timeSinceLevelLoad - .1f, 3 * Time.timeSinceLevelLoad + .1f);
        // Two more spaces a second apart bring the power to 3. That gives health 1, powerCount 3,
        // timeScale 2.6 and three lit indicators.
        s.Type("wait 1", "key space", "wait 1", "key space", "wait 0.3");
        Assert.True(scoreDisplayer.score > height);
        Assert.Equal((1, 3, 2.6f, 3), (player.health, p.powerCount, Time.timeScale, Indicators()));
        s.Type("wait 1.3");
        // After 1.3 more seconds the power phase has ended: the shield is on, timeScale is back to
        // 1.2 and no indicator is lit.
        Assert.True(p.shiledRender.enabled && Time.timeScale == 1.2f && Indicators() == 0);
        s.Type("wait 1");
        Assert.True(!p.shiledRender.enabled && player.health == 1);
        s.Type("wait 1");
        // The wall hit comes a second after the shield goes off and takes health from 1 to 0.
        Assert.Equal(0, player.health);
        string menu = s.Type("wait 1", "screen");
        float first = scoreDisplayer.score;
        int best = Mathf.RoundToInt(first);
        // On the first round best and height print the same rounded value. For example, a height
        // of 80.6 shows 81 on both lines.
        Assert.Contains("text best best    :  " + best + "\ntext height Height :  " + best, menu);
        Assert.Contains("button playAgain", menu);
        Assert.Contains("leaderboards shown", s.Type("point leaderBoard", "key joystick"));
        // Space plays again; without a jump the first bee kills, and the best stays.
        menu = s.Type("key space", "wait 2.5", "screen");
        Assert.NotSame(p, player.instance);
        // The second round scores under half the first, yet the menu's best line and the saved
        // float still hold the first round.
        Assert.True(scoreDisplayer.score < first / 2);
        Assert.Contains("text best best    :  " + best + "\ntext height Height :  " + Mathf.RoundToInt(scoreDisplayer.score), menu);
        Assert.Equal(first, PlayerPrefs.GetFloat("gameplayStyle3bestScore"));
        // Both rounds were submitted in order, each cast to int, so a height of 80.6 is sent as
        // 80.
        Assert.Equal(new long[] { (int)first, (int)scoreDisplayer.score }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE3"]);
        Assert.DoesNotContain("exception", s.Log.ToString());
    }

    [Fact]
    public void Style4TapsFlyThroughATubeAndATouchEndsTheRound()
    {
        Session s = new Session();
        s.Type("click PlayStyle4", "wait 0.5");
        Transform character = Host.Find("Character").transform, tube = Host.Find("Tube").transform;
        // Before the first tap the manager waits, and the tap starts Playing with the character at
        // y 0.
        Assert.Equal(S4GameManager.State.wait, S4GameManager.state);
        s.Type("tap");
        Assert.Equal((S4GameManager.State.Playing, 0f), (S4GameManager.state, character.position.y));
        s.Type("click Pause");
        float x = tube.position.x;
        Assert.Contains("button Resume", s.Type("wait 1", "screen"));
        // The tube's x is unchanged after a second paused, so its movement stops while paused.
        Assert.Equal(x, tube.position.x);
        s.Type("click Resume");
        // Five taps 0.8 seconds apart carry the character past the first tube and above -3, for a
        // score of 1.
        for (int i = 0; i < 5; i++)
            s.Type("tap", "wait 0.8");
        Assert.Equal(S4GameManager.State.Playing, S4GameManager.state);
        Assert.True(tube.position.x < character.position.x && character.position.y > -3);
        Assert.Equal(1, S4GameManager.instant.score);
        // Taps 0.3 seconds apart drive the character into a tube. The loop stops as soon as the
        // state leaves Playing, after at most 8 taps.
        for (int i = 0; i < 8 && S4GameManager.state == S4GameManager.State.Playing; i++)
            s.Type("tap", "wait 0.3");
        Assert.Equal(S4GameManager.State.gameover, S4GameManager.state);
        Assert.True(character.position.y > -16);
        Assert.True(Scene.Get<AudioSource>(S4SoundManager.instant, "DieSound").isPlaying);
        int score = S4GameManager.instant.score;
        Assert.Equal(score, PlayerPrefs.GetInt("S4HighScore"));
        Assert.Equal(new long[] { score }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE4"]);
        // Replay must be absent 1.4 seconds after the end and present 2.6 seconds after it.
        Assert.DoesNotContain("Replay", s.Type("wait 1.4", "screen"));
        string menu = s.Type("wait 1.2", "screen");
        Assert.Contains("button Replay", menu);
        Assert.Contains("score BestScore " + score, menu);
        s.Type("click Replay", "wait 0.1");
        Assert.Equal((S4GameManager.State.wait, 0), (S4GameManager.state, S4GameManager.instant.score));
        Assert.DoesNotContain("exception", s.Log.ToString());
    }

    [Fact]
    public void PowerCountAddsForTheSameKindRestartsForAnotherAndFreezesAtThree()
    {
        Session s = new Session();
        s.Type("click PlayStyle3", "wait 0.1", "key space");
        var seen = new List<(int, int)>();
        foreach (GameObject enemy in new[] { Host.Find("bee1"), Host.Find("bee2"), Host.Find("squaril"),
            Shuriken(), Shuriken(), Shuriken(), Host.Find("bee3") })
        {
            Meet(s, enemy);
            seen.Add((player.instance.powerCount, Indicators()));
        }
        // Trace: bee1 and bee2 add (1, 2), squaril restarts at 1, and the first shuriken restarts
        // at 1. The next two shurikens add (2, 3), and bee3 leaves the count frozen at 3. Health
        // stays 1 because space was pressed.
        Assert.Equal(new[] { (1, 1), (2, 2), (1, 1), (1, 1), (2, 2), (3, 3), (3, 3) }, seen);
        Assert.Equal(1, player.health);
    }

    [Fact]
    public void ShurikenSetsTheGameSpeedByHeightButLeavesThePowerSpeed()
    {
        Session s = new Session();
        s.Type("click PlayStyle3", "wait 0.1");
        try
        {
            foreach ((float height, float speed) in new[] { (300f, 1.2f), (301f, 1.24f), (401f, 1.28f), (601f, 1.32f),
                (801f, 1.36f), (1501f, 1.4f) })
            {
                scoreDisplayer.score = height;
                Shuriken();
                s.Type("wait 0.05");
                // Worked pairs: 300 keeps 1.2, 301 gives 1.24, and each further threshold adds
                // 0.04 up to 1.4 at 1501.
                Assert.Equal((speed, speed), (player.timescale, Time.timeScale));
            }
            s.Type("key space");
            foreach (string bee in new[] { "bee1", "bee2", "bee3" })
                Meet(s, Host.Find(bee));
            scoreDisplayer.score = 3001;
            Shuriken();
            s.Type("wait 0.05");
            // With three bees met, the power holds Time.timeScale at 2.6. The shuriken at 3001
            // changes only player.timescale until the power ends 1.5 seconds later.
            Assert.Equal((1.44f, 2.6f), (player.timescale, Time.timeScale));
            s.Type("wait 1.5");
            Assert.Equal((0, 1.44f), (player.instance.powerCount, Time.timeScale));
        }
        finally
        {
            // player.timescale is static and outlives this Session, so later tests need it put
            // back to 1.2.
            player.timescale = 1.2f;
        }
    }

    [Fact]
    public void EachNewTubeIsAtAnotherHeightThanTheLast()
    {
        Session s = new Session();
        s.Type("click PlayStyle4", "wait 0.1");
        for (int i = 0; i < 40; i++)
            S4TubeCreator.instance.Create();
        List<S4TubeController> tubes = Scene.Get<List<S4TubeController>>(S4TubeCreator.instance, "Tubelist");
        float[] heights = tubes.Select(t => t.transform.localPosition.y).ToArray();
        // The 40 created tubes plus the five already in Tubelist make 45.
        Assert.Equal(45, heights.Length);
        // Assert.Subset checks that every height is one of these four values.
        Assert.Subset(new HashSet<float> { 2, -.5f, -3.5f, -7 }, heights.ToHashSet());
        for (int i = 1; i < heights.Length; i++)
            Assert.NotEqual(heights[i - 1], heights[i]);
    }
}
