/*
 * Holds the score and game state for one play session, as a singleton. Setting state to gameover
 * clears MoveConst.activeGlobal, which stops every globally driven mover; any other state sets it
 * again. Each point makes movement faster. Game over tells the UI, stores a higher best score in
 * PlayerPrefs and reports the score to the leaderboard.
 */
using UnityEngine;

public class S5GameManager : MonoBehaviour 
{
	#region singleton
	public static S5GameManager instance;
	#endregion

	StateGames _state;
	public StateGames state{
		get{ 
			return _state;
		}
		set{
			_state = value;
			if(value == StateGames.gameover){
				MoveConst.activeGlobal = false;
			}else{
				MoveConst.activeGlobal = true;
			}
		}
	}

	public int score = 0;
	void Awake()
	{
		instance = this ;
	}

	// Use this for initialization
	void Start () {
		// Going through the setter re-enables global movement for the new scene.
		state = StateGames.playing;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region addScore
	public void AddScroe()
	{
		score++;

		// For example, score 100 gives -0.13 - 0.03 = -0.16; from score 234 on, the value is held
		// at -0.2.
		float speed = -0.13f - score*0.0003f;
		if(speed < -0.2f){
			speed = -0.2f;
		}
		MoveConst.speed = speed;

		Debug.Log(MoveConst.speed);
	}
	public static void _AddScore()
	{		
		// Calls made while no manager has run Awake are ignored.
		if(instance!=null){
			instance.AddScroe();
		}
	}
	#endregion

	#region GameOver
	public static void  GameOver()
	{
		instance._GameOver();
	}
	public void  _GameOver()
	{
		S5GameUI.GameOver();				
		state = StateGames.gameover;

		SetNewHighScore();
	}
	#endregion

	#region High Score

	public int GetHighScore()
	{
		// PlayerPrefs.GetInt returns 0 when the key has never been set.
		return PlayerPrefs.GetInt("S5HighScore");
	}
	public bool SetNewHighScore()
	{
		if (score > GetHighScore()){
			PlayerPrefs.SetInt("S5HighScore",score);
		}
		
		GameLeaderBoardController.RecordStyle5(score);		
		return false ;
	}


	#endregion
}
