// Achievements, leaderboards and the ad flag, through the scripts with Play Games signed in.
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PlayGamesTests
{
    /// <summary>
    /// Counts the unlock lines printed by one call by reading only the output written after the
    /// length taken before it; each output line matching the pattern counts once.
    /// </summary>
    static int Unlocks(Session session, int score)
    {
        string before = session.Output.ToString();
        GameAchievements.CheckAndUnlookAchivermentScore(score);
        return Regex.Matches(session.Output.ToString().Substring(before.Length), "achievement .* unlocked").Count;
    }

    [Fact]
    public void ScoreTiersUnlockEveryTierPassedAndSetTheAdFlagByStyle()
    {
        Session session = new Session();
        GameManager.style = GameManager.Style.style1;
        // At 35, three tiers unlock without the ad flag; at 99, four more lines come and the flag
        // turns on.
        Assert.Equal(3, Unlocks(session, 35));
        Assert.False(GameAchievements.IsHideAdvertisement());
        Assert.Equal(4, Unlocks(session, 99));
        Assert.True(GameAchievements.IsHideAdvertisement());
        // Clearing the prefs turns the ad flag off again, so the style 2 checks that follow see it
        // set by style 2 alone.
        PlayerPrefs.DeleteAll();
        GameManager.style = GameManager.Style.style2;
        Assert.Equal(0, Unlocks(session, 9));
        Assert.Equal(1, Unlocks(session, 10));
        Assert.True(GameAchievements.IsHideAdvertisement());
        Assert.Equal(5, Unlocks(session, 600));
        GameManager.style = GameManager.Style.style3;
        // Style 3 has no score achievements: even 600 unlocks nothing.
        Assert.Equal(0, Unlocks(session, 600));
    }

    [Fact]
    public void SocialAchievementAt99TimesHidesAds()
    {
        Session session = new Session();
        GameAchievements.CheckAndUnlookAchivermentSocialNetwork(98);
        Assert.DoesNotContain("unlocked", session.Output.ToString());
        Assert.False(GameAchievements.IsHideAdvertisement());
        GameAchievements.CheckAndUnlookAchivermentSocialNetwork(99);
        Assert.Contains("achievement YOUR_ACHIEVEMENT_ID unlocked", session.Output.ToString());
        Assert.True(GameAchievements.IsHideAdvertisement());
    }

    [Fact]
    public void UnlockSuccessIsRecordedByTheLevelsAchievements()
    {
        // The level is loaded first, and the check then expects the unlock to leave 1 under the
        // achievement's key.
        new Session().Type("click PlayStyle1", "wait 0.1");
        GameManager.style = GameManager.Style.style1;
        GameAchievements.CheckAndUnlookAchivermentScore(2);
        Assert.Equal(1, PlayerPrefs.GetInt("YOUR_ACHIEVEMENT_ID"));
    }

    [Fact]
    public void EachStyleSubmitsToItsOwnLeaderboard()
    {
        new Session();
        GameManager.style = GameManager.Style.style1;
        GameLeaderBoardController.Record(1);
        GameManager.style = GameManager.Style.style2;
        GameLeaderBoardController.Record(2);
        GameManager.style = GameManager.Style.style3;
        // Record under style 3 must submit nothing: six boards with one value each leave no room
        // for the 30, and none for RecordStyle7 either.
        GameLeaderBoardController.Record(30);
        GameLeaderBoardController.RecordStyle3(3);
        GameLeaderBoardController.RecordStyle4(4);
        GameLeaderBoardController.RecordStyle5(5);
        GameLeaderBoardController.RecordStyle6(6);
        GameLeaderBoardController.RecordStyle7(7);
        Assert.Equal(6, PlayGameServices.submittedScores.Count);
        for (int style = 1; style <= 6; style++)
            Assert.Equal(new long[] { style }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE" + style]);
    }
}
