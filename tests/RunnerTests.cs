// The menu and the runners (styles 1 and 2), through the levels as the start builds them.
using System.Linq;
using System.Reflection;
using EngineHost;
using UnityEngine;
using Xunit;

public class RunnerTests
{
    /// <summary>
    /// Starts a run of the given style through menu clicks with fixed waits, and fails at once if
    /// the state is not Playing afterwards.
    /// </summary>
    static Session Playing(string style)
    {
        Session session = new Session();
        session.Type("click " + style, "wait 2.5", "click Play", "wait 2.3");
        Assert.Equal(GameManager.State.Playing, GameManager.state);
        return session;
    }

    [Fact]
    public void MenuResetsTheStateAndEachStyleLoadsItsLevel()
    {
        // Set before the session, so the check below shows the menu putting the state back to
        // wait.
        GameManager.state = GameManager.State.gameover;
        Session session = new Session();
        Assert.Equal(GameManager.State.wait, GameManager.state);
        Assert.Contains("PlayGames: signed in", session.Output.ToString());
        // The newline keeps this from matching the style 2 level, whose name also begins with
        // gameplay.
        Assert.Contains("level gameplay\n", session.Type("click PlayStyle1", "screen"));
        Assert.Equal(GameManager.Style.style1, GameManager.style);
        Assert.Contains("level Login", session.Type("wait 2.5", "click Back", "screen"));
        Assert.Contains("level gameplayStyle02", session.Type("click PlayStyle2", "screen"));
        Assert.Equal(GameManager.Style.style2, GameManager.style);
        // An offline session prints no sign-in line.
        Assert.DoesNotContain("signed in", new Session(online: false).Output.ToString());
    }

    [Fact]
    public void Style1ScoresBallsFallsIntoAGapAndReplaysAtOnce()
    {
        Session session = Playing("PlayStyle1");
        Assert.Contains("score CurrentScore 2", session.Type("wait 2.3", "screen"));
        Assert.True(Session.Find<GameManager>("GameManager").GetComponent<AudioSource>().isPlaying);
        session.RunUntil(() => GameManager.state == GameManager.State.gameover);
        int score = GameManager.instant.score;
        Assert.True(score >= 2);
        // With fresh prefs, the first round's score is the high score, and the round is expected
        // to make exactly one submission.
        Assert.Equal(score, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(new long[] { score }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE1"]);
        Assert.Contains("achievement YOUR_ACHIEVEMENT_ID unlocked", session.Output.ToString());
        string menu = session.Type("wait 2.5", "screen");
        Assert.Contains("score RoundScore " + score, menu);
        Assert.Contains("score BestScore " + score, menu);
        Assert.Contains("button Replay", menu);
        Assert.Contains("screenshot someScreenshot.png", menu);
        // The banner shows because the ad flag is not set here; the pause test sets the flag and
        // expects no banner.
        Assert.True(ObroriaAdmobCall.bannerShown);
        // Replay restarts at once: the score is back to 0 and the state is Playing after the wait,
        // with one point a second later.
        session.Type("click Replay", "wait 2.5");
        Assert.Equal(0, GameManager.instant.score);
        Assert.Equal(GameManager.State.Playing, GameManager.state);
        Assert.Contains("score CurrentScore 1", session.Type("wait 1", "screen"));
    }

    [Fact]
    public void PauseStopsTheGroundAndResumeGoesOn()
    {
        Session session = Playing("PlayStyle1");
        Transform start = Host.Find("StartGround").transform;
        session.Type("click Pause", "wait 2.5");
        Assert.Equal(GameManager.State.pause, GameManager.state);
        // The ground's x taken while paused must stay the same through a second of waiting, and
        // must move left once play resumes.
        float x = start.position.x;
        Assert.Contains("button Resume", session.Type("wait 1", "screen"));
        Assert.Equal(x, start.position.x);
        session.Type("click Resume", "wait 2.5");
        Assert.Equal(GameManager.State.Playing, GameManager.state);
        Assert.True(start.position.x < x);
        // Set before the round ends, so the game-over screen leaves the banner hidden.
        PlayerPrefs.SetInt("HideAdvertisement", 1);
        session.RunUntil(() => GameManager.state == GameManager.State.gameover);
        Assert.False(ObroriaAdmobCall.bannerShown);
        Assert.Contains("PlayGames: leaderboards shown", session.Type("wait 2.5", "click LeaderBoard"));
        Assert.Contains("PlayGames: achievements shown", session.Type("click ShowAchivement"));
        Assert.Contains("level Login", session.Type("click Back", "screen"));
    }

    [Fact]
    public void RateIsRememberedOnlyOnline()
    {
        // Offline, the Rate click stores nothing; online, it stores 1 and the Rate object is gone
        // from the scene.
        new Session(online: false).Type("click PlayStyle1", "wait 2.5", "click Rate");
        Assert.Equal(0, PlayerPrefs.GetInt("ClickedRate"));
        new Session().Type("click PlayStyle1", "wait 2.5", "click Rate");
        Assert.Equal(1, PlayerPrefs.GetInt("ClickedRate"));
        Assert.Null(Host.Find("Rate"));
    }

    [Fact]
    public void Style2TapFlipsGravityAndLeavingTheBandEndsWithItsOwnBest()
    {
        Session session = Playing("PlayStyle2");
        Transform player = Host.Find("Player").transform;
        session.Type("tap", "wait 1.5");
        // One tap lifts the player above 1.5 and turns its y scale negative.
        Assert.True(player.position.y > 1.5f);
        Assert.True(player.localScale.y < 0);
        session.RunUntil(() => GameManager.state == GameManager.State.gameover);
        // At game over the player is deactivated, and the best score goes under the style 2 key,
        // leaving style 1's at 0.
        Assert.False(player.gameObject.activeSelf);
        Assert.Equal(GameManager.instant.score, PlayerPrefs.GetInt("HighScoreStyle2"));
        Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));
        Assert.True(PlayGameServices.submittedScores.ContainsKey("YOUR_LEADERBOARD_ID_STYLE2"));
    }

    [Fact]
    public void GroundCreatorNeverRepeatsAPieceAndStartsWithTheFirstSix()
    {
        Session session = new Session();
        session.Type("click PlayStyle1", "wait 0.1");
        GroundCeartor creator = Session.Find<GroundCeartor>("GroundCeartor");
        MethodInfo pick = typeof(GroundCeartor).GetMethod("GetRandomIndex", BindingFlags.Instance | BindingFlags.NonPublic);
        // GetRandomIndex is private, so it is called through reflection: 300 draws at score 0 stay
        // below 6, and at score 4 index 6 shows up.
        int[] early = Enumerable.Range(0, 300).Select(i => (int)pick.Invoke(creator, null)).ToArray();
        Assert.True(early.Max() < 6);
        GameManager.instant.score = 4;
        int[] later = Enumerable.Range(0, 300).Select(i => (int)pick.Invoke(creator, null)).ToArray();
        Assert.Contains(6, later);
        // Zipping the sequence with itself shifted by one pairs each draw with the next, including
        // the seam between the two runs, and no pair may match.
        Assert.All(early.Concat(later).Zip(early.Concat(later).Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
        // A null slot is passed over: another piece comes.
        Scene.Get<GroundController[]>(creator, "groundsource")[3] = null;
        MethodInfo create = typeof(GroundCeartor).GetMethod("CreateHandle", BindingFlags.Instance | BindingFlags.NonPublic);
        // Thirty creations with a null argument; the log is expected to name slot 3 as null.
        for (int i = 0; i < 30; i++)
            create.Invoke(creator, new object[] { null });
        Assert.Contains("3is null", session.Log.ToString());
    }

    [Fact]
    public void BallScoresOncePerPassAndIsRearmed()
    {
        Session session = new Session();
        session.Type("click PlayStyle1", "wait 0.1");
        AddScoreTrigger ball = Session.Find<AddScoreTrigger>("Ball");
        Vector3 place = ball.transform.localPosition;
        // Places the ball one unit right of the player in world space; each 0.3 s wait is expected
        // to add one point.
        ball.transform.position = Host.Find("Player").transform.position + Vector3.right;
        session.Type("wait 0.3");
        Assert.Equal(1, GameManager.instant.score);
        session.Type("wait 0.3");
        Assert.Equal(2, GameManager.instant.score);
        // SetActive re-arms the ball: the added flag clears and the local position saved above
        // comes back.
        ball.SetActive();
        Assert.False(ball.isAdded);
        Assert.Equal(place, ball.transform.localPosition);
    }

    [Fact]
    public void ButtonIgnoresRepeatTapsWhilePressed()
    {
        Session session = new Session();
        session.Type("click PlayStyle1", "wait 2.5");
        // Two clicks with no wait between them give one response; after 0.2 s a third click goes
        // through, so the split finds two.
        string taps = session.Type("click ShowAchivement", "click ShowAchivement", "wait 0.2", "click ShowAchivement");
        Assert.Equal(2, taps.Split("achievements shown").Length - 1);
    }
}
