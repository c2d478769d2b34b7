/*
 * Submits scores to PlayGameServices leaderboards, one fixed id per game style, and opens the
 * leaderboard screen after requesting a data reload.
 */
using UnityEngine;

public class GameLeaderBoardController : MonoBehaviour {
        
	void Start () {
	
	}	
	void Update () {
	
	}

	/// <summary>
	/// Only style1 and style2 are handled here; for any other GameManager.style this submits
	/// nothing. The per-style methods below take the score directly and do not read the style.
	/// </summary>
	public static void Record (int score)
	{
		if (GameManager.style == GameManager.Style.style1) {
			PlayGameServices.submitScore ("YOUR_LEADERBOARD_ID_STYLE1", score);
		} else if (GameManager.style == GameManager.Style.style2) {
			PlayGameServices.submitScore ("YOUR_LEADERBOARD_ID_STYLE2", score);
		}
	}

	public static void RecordStyle3(int score)
    {
		PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_STYLE3", score);
    }

	public static void RecordStyle4(int score)
    {
		PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_STYLE4", score);
    }

	public static void RecordStyle5(int score)
    {
		PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_STYLE5", score);
    }

	public static void RecordStyle6(int score)
    {
		PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_STYLE6", score);
    }
	
	public static void RecordStyle7(int score)
    {
    }

	public static void ShowLeaderBoard ()
	{
        Debug.Log("ShowLeaders");
        PlayGameServices.reloadAchievementAndLeaderboardData();
        PlayGameServices.showLeaderboards();           
	}
}
