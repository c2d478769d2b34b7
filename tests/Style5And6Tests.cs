// The ice lanes (gameplayStyle5) and the car (gameplayStyle6), played through Login.
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the style5 ice lanes and the style6 car through Login, each test starting a new Session
/// and clicking into the level. In style5 the Up and Down buttons move the current ice, and Toward
/// chooses the button from the sign of the ice's local y. Those tests read IceController,
/// S5GameManager and MoveConst. Style6 tests hold and release Gas and Brake and follow the car's
/// Rigidbody2D, the run's state and its score. Results are checked on the printed screen, on sounds
/// playing and on saved high scores.
/// </summary>
public class Style5And6Tests
{
    /// <summary>A new run in style5; the scroll's speed is static, so it starts at its first value.</summary>
    static Session Style5()
    {
        // The scroll test counts from this start value: one ice passed makes it -0.1303.
        MoveConst.speed = -0.13f;
        Session s = new Session();
        s.Type("click PlayStyle5", "wait 0.05");
        return s;
    }

    static Session Style6()
    {
        Session s = new Session();
        s.Type("click PlayStyle6");
        return s;
    }

    static IceController Current() { return ListIceController.instance.CurrentIce(); }

    /// <summary>The lane button that brings the ice toward its true height (0), or away from it.</summary>
    static string Toward(IceController ice, bool toward)
    {
        // For example, an ice at y 3 with toward true gives Down, and one at y -3 gives Up.
        return (ice.transform.localPosition.y > 0) == toward ? "click DownBtnClick" : "click UpBtnClick";
    }

    /// <summary>
    /// The sounds for both styles are looked up by name on S4SoundManager's AudioSources.
    /// </summary>
    static bool Playing(string sound) { return Scene.Get<AudioSource>(S4SoundManager.instant, sound).isPlaying; }

    [Fact]
    public void Style5LanesHoldThePlayerAndAMissEndsTheRound()
    {
        Session s = Style5();
        IceController ice = Current();
        s.Type(Toward(ice, true));
        Assert.Equal(0f, ice.transform.localPosition.y);
        Assert.True(ice.isTruePositon && Playing("HitCoinSound"));
        // One click toward 0 makes the ice true and hands the lane on to the next ice.
        Assert.NotSame(ice, Current());
        Assert.Contains("score Score 2", s.Type("wait 0.8", "screen"));
        Assert.True(PSCharacterController.instance.transform.position.y > 0.5f);

        // With no further clicks an ice is missed within 3.5 seconds, which ends the round with a
        // score above 2.
        string end = s.Type("wait 3.5", "screen");
        int score = S5GameManager.instance.score;
        Assert.True(score > 2 && Playing("DieSound"));
        Assert.Contains("Ads: banner shown", end);
        Assert.Contains("PlayGames: score " + score + " submitted to YOUR_LEADERBOARD_ID_STYLE5", end);
        Assert.DoesNotContain("button UpBtnClick", end);
        Assert.DoesNotContain("button DownBtnClick", end);
        Assert.Contains("button PlayBtn", end);
        Assert.Contains("score EndScore " + score, end);
        Assert.Contains("score BestScore " + score, end);

        S5GameManager round = S5GameManager.instance;
        string again = s.Type("click PlayBtn", "wait 0.5", "screen");
        Assert.NotSame(round, S5GameManager.instance);
        Assert.Contains("button UpBtnClick", again);
        // PlayBtn builds a new manager, whose GetHighScore returns the score saved by the round
        // before.
        Assert.Equal(score, S5GameManager.instance.GetHighScore());
        Assert.Contains("level Login", s.Type("wait 4", "click BackButton", "screen"));
    }

    [Fact]
    public void CarDrivesScoresTheFarthestMetreAndDiesAtTheZone()
    {
        Session s = Style6();
        Rigidbody2D car = Session.Find<Rigidbody2D>("Car");
        s.Type("point Gas", "wait 0.5");
        // Pointing at Gas is not a hold, so inputController stays 0, as it does again after the
        // hold is released.
        Assert.Equal(0f, S7CarController.instance.car.inputController);
        s.Type("hold Gas", "wait 2", "hold none", "wait 0.1");
        Assert.Equal(0f, S7CarController.instance.car.inputController);
        float x = car.transform.position.x, speed = car.velocity.x;
        Assert.True(x > 10);
        // The score text is the integer part of the car's x followed by m.
        Assert.Contains("text currentScore " + (int)x + "m", s.Type("screen"));
        s.Type("hold Brake", "wait 1", "hold none");
        // One second of brake removes more than 3 units of forward speed.
        Assert.True(car.velocity.x < speed - 3);

        S7GameManager run = S7GameManager.instance;
        // Polls for gameover in 0.1 second steps, up to 6 seconds, with no control held.
        for (int i = 0; i < 60 && run.state != S7GameManager.StateGame.gameover; i++)
            s.Type("wait 0.1");
        int best = run.score;
        Assert.True(best > 50);
        Assert.Equal(best, run.GetHighScore());
        Assert.Contains("text HighScoreOnMenu Farthest: " + best + "m", s.Type("screen"));
        s.Type("wait 4.8");
        Assert.Same(run, S7GameManager.instance);
        string next = s.Type("wait 0.3", "screen");
        Assert.NotSame(run, S7GameManager.instance);
        // The level loads again between 4.8 and 5.1 seconds after gameover, with a new manager,
        // the kept best and a score of 0.
        Assert.Contains("level gameplayStyle6", next);
        Assert.Contains("text highScore " + best + "m", next);
        Assert.Contains("text currentScore 0m", next);
    }

    [Fact]
    public void ScrollSpeedsUpByEachIcePassedAndStopsAtMinus02()
    {
        Session s = Style5();
        s.Type("wait 0.4");
        Assert.Equal(1, S5GameManager.instance.score);
        Assert.Equal(-0.13f - 0.0003f, MoveConst.speed);
        S5GameManager.instance.score = 300;
        s.Type("wait 0.5");
        // A score of 300 drives the speed to its floor, and it stays at -0.2.
        Assert.Equal(-0.2f, MoveConst.speed);
        IceController ice = ListIceController.instance.LastIce();
        float x = ice.transform.localPosition.x;
        s.Type("wait 0.5");
        // At the floor the last ice moves 5 to the left in 0.5 seconds, compared to one decimal
        // place.
        Assert.Equal(x - 5f, ice.transform.localPosition.x, 1);
    }

    [Fact]
    public void AnIceMoveChecksItsTrueHeight()
    {
        Session s = Style5();
        IceController ice = Current();
        Collider2D box = Scene.Get<Collider2D>(ice, "IceCollider");
        SpriteRenderer sprite = Scene.Get<SpriteRenderer>(ice, "sprite");
        s.Type(Toward(ice, false));
        // A move away sets the ice 3 from its true height, disables its collider and shows
        // hideColor.
        Assert.Equal(3f, System.Math.Abs(ice.transform.localPosition.y));
        Assert.False(ice.isTruePositon || box.enabled);
        Assert.Equal(ice.hideColor, sprite.color);
        s.Type("wait 0.12", Toward(ice, true), "wait 0.12");
        // Ice that is false after the first step toward 0 turns true, with collider and showColor,
        // only on a further click.
        Assert.False(ice.isTruePositon);
        s.Type(Toward(ice, true));
        Assert.True(ice.isTruePositon && box.enabled);
        Assert.Equal(ice.showColor, sprite.color);
    }

    [Fact]
    public void CarScoreOnlyGrowsAndOnlyWhilePlaying()
    {
        Session s = Style6();
        Transform car = S7CarController.instance.transform;
        S7GameManager run = S7GameManager.instance;
        s.Type("hold Gas", "wait 2", "hold none", "wait 0.1", "hold Brake", "wait 3", "hold none", "wait 0.1");
        // After braking, the car's x falls more than 10 below the score, because the score keeps
        // the farthest metre reached.
        Assert.True(car.position.x < run.score - 10);
        s.Type("hold Gas", "wait 5", "hold none", "wait 0.5");
        Assert.Equal(S7GameManager.StateGame.gameover, run.state);
        // After gameover the car keeps moving while the score stays fixed, leaving x more than 30
        // past it.
        Assert.True(car.position.x > run.score + 30);
    }
}
