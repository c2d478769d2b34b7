/*
 * Holds the running score and shares the game state through static fields, and drives the end of a
 * round. AddPoint plays a sound, adds to score and asks GameUI to refresh. GameOver stops GameUI's
 * coroutines, saves any high score and submits to the leaderboard, checks achievements, then sets
 * state to gameover and starts the UI's game-over update. High scores are kept in PlayerPrefs only
 * for style1 and style2.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	[SerializeField]
	private AudioSource AudioGetCoin;

    /// <summary>
    /// GameAchievements compares these with &gt;=. A score of exactly 10 meets GOOD_GAME in style1
    /// and GRAVITY_WELCOME in style2.
    /// </summary>
    public static int ACHIVEMENT_FACEBOOK = 99;
    public static int ACHIVEMENT_WELLCOME_GAME = 2;
    public static int ACHIVEMENT_GOOD_GAME = 10;
    public static int ACHIVEMENT_GREAT_GAME = 29;
    public static int ACHIVEMENT_BEST_GAME = 99;

    public static int ACHIVEMENT_GRAVITY_WELCOME = 10;
    public static int ACHIVEMENT_GRAVITY_50 = 50;
    public static int ACHIVEMENT_GRAVITY_120 = 120;
    public static int ACHIVEMENT_GRAVITY_200 = 200;
    public static int ACHIVEMENT_GRAVITY_600 = 600;

    public enum State{
		wait,Playing,pause,gameover,sharing,nothing
	}

    public enum Style
    {
        style1, style2, style3, style4, style5, style6, style7
    }

    /// <summary>
    /// Being static, it keeps its value across the scene reload in Replay, which sets Playing
    /// before loading.
    /// </summary>
    public static State state;

    public static Style style = Style.style1;

	public int score;

	public void AddPoint(int add){
		AudioGetCoin.PlayOneShot(AudioGetCoin.clip);
		score += add;
		GameUI.instant.UpdateScore();
	}
	
	/// <summary>
	/// A missing key reads as 0, and any style other than style1 or style2 also gives 0.
	/// </summary>
	public int  GetHighScore(){
        if (style == Style.style1)
            return PlayerPrefs.GetInt("HighScore");
        else if (style == Style.style2)
            return PlayerPrefs.GetInt("HighScoreStyle2");

        return 0;
	}

	/// <summary>
	/// The score goes to the leaderboard either way. Only a strictly higher score is saved and
	/// returns true; with a high score of 15, a score of 15 returns false.
	/// </summary>
	public bool SetNewHighScore(){
        if (style == Style.style1)
        {
            if (score > GetHighScore())
            {
                PlayerPrefs.SetInt("HighScore", score);
                GameLeaderBoardController.Record(score);
                return true;
            }
            else
            {
                GameLeaderBoardController.Record(score);
                return false;
            }
        }
        else if (style == Style.style2)
        {
            if (score > GetHighScore())
            {
                PlayerPrefs.SetInt("HighScoreStyle2", score);
                GameLeaderBoardController.Record(score);
                return true;
            }
            else
            {
                GameLeaderBoardController.Record(score);
                return false;
            }
        }
        return false;
       
	}

	public void Play(){
		state = State.Playing;
	}

	public void Pause(){
		state = State.pause;
	}

	public void Share(){
		state = State.sharing;
	}

	public void Resume(){
		state = State.Playing;
	}

	public void GameOver(){
		GameUI.instant.StopAllCoroutines();
		SetNewHighScore();
		GameAchievements.CheckAndUnlookAchivermentScore(score);
		state = State.gameover;
		// This coroutine runs on GameManager, so GameUI's StopAllCoroutines above does not stop
		// it.
		StartCoroutine(GameUI.instant.UpdateGameUI(State.gameover));
	}
	public string GamePlayName= "gameplay";
	public void Replay(){
		state = State.Playing;
        Application.LoadLevel(GamePlayName);
	}

	public static GameManager instant;

	void Awake ()
	{
		// Set in Awake, so it is ready before any Start or Update in the scene uses
		// GameManager.instant.
		instant = this;
	}

    void Update()
    {
    }

	void Start () {
        // The screen is logged only when a GoogleAnalytics instance exists.
        if (GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);
        }
    }
}
