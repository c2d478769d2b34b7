// The high-score rules of the style managers.
using UnityEngine;
using Xunit;

public class ManagerTests
{
    [Fact]
    public void GameManagerKeepsAStrictlyHigherScorePerStyleAndSubmitsEveryScore()
    {
        new Session();
        GameManager manager = new GameObject("Manager").AddComponent<GameManager>();
        GameManager.style = GameManager.Style.style1;
        manager.score = 5;
        // With nothing stored, the high score reads 0, so 5 is strictly higher and true comes
        // back; the same 5 again gives false, and so does 3.
        Assert.True(manager.SetNewHighScore());
        Assert.False(manager.SetNewHighScore());
        manager.score = 3;
        Assert.False(manager.SetNewHighScore());
        Assert.Equal(5, manager.GetHighScore());
        // Style 2 reads its own key, so it starts at 0 even though style 1 holds 5, and the 3 left
        // in the manager becomes its best.
        GameManager.style = GameManager.Style.style2;
        Assert.Equal(0, manager.GetHighScore());
        Assert.True(manager.SetNewHighScore());
        Assert.Equal(3, PlayerPrefs.GetInt("HighScoreStyle2"));
        Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
        GameManager.style = GameManager.Style.style3;
        manager.score = 50;
        // Style 3 keeps no high score: 50 neither sets one nor reads back.
        Assert.False(manager.SetNewHighScore());
        Assert.Equal(0, manager.GetHighScore());
        // Every call under style 1 submitted a score, the two losing calls too, which gives 5, 5
        // and 3.
        Assert.Equal(new long[] { 5, 5, 3 }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE1"]);
        Assert.Equal(new long[] { 3 }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE2"]);
    }

    [Fact]
    public void StyleManagersKeepTheHigherScoreUnderTheirOwnKeys()
    {
        new Session();
        GameObject go = new GameObject("Managers");
        S4GameManager s4 = go.AddComponent<S4GameManager>();
        S5GameManager s5 = go.AddComponent<S5GameManager>();
        S7GameManager s7 = go.AddComponent<S7GameManager>();
        foreach (int score in new[] { 7, 2 })
        {
            s4.score = s5.score = s7.score = score;
            // Because || stops at the first true, all three managers are called only when each one
            // answers false, even for 7 against a stored 0.
            Assert.False(s4.SetNewHighScore() || s5.SetNewHighScore() || s7.SetNewHighScore());
        }
        Assert.Equal(new[] { 7, 7, 7 }, new[] { s4.GetHighScore(), s5.GetHighScore(), s7.GetHighScore() });
        Assert.Equal(new[] { 7, 7, 7 }, new[] { PlayerPrefs.GetInt("S4HighScore"), PlayerPrefs.GetInt("S5HighScore"), PlayerPrefs.GetInt("S7HighScore") });
        Assert.Equal(new long[] { 7, 2 }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE4"]);
        Assert.Equal(new long[] { 7, 2 }, PlayGameServices.submittedScores["YOUR_LEADERBOARD_ID_STYLE5"]);
    }
}
