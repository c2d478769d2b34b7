using UnityEngine;

public class S7GameManager : MonoBehaviour {
	//game states
	public enum StateGame {wait, pause, playing, gameover};

	//properties
	public StateGame state = StateGame.playing;
	public int BEST_SCORE = 11900;
	public int score;

	//static variables
	public static S7GameManager instance;

	//Awake is always called before any Start functions
	void Awake(){
		instance = this;
	}
	// Use this for initialization
	void Start () 
	{
		// Overrides the playing default: the run waits for the first press of Gas or Brake.
		state = StateGame.wait;
	}
	
	// Update is called once per frame
	void Update () {
		UpdateScore ();
	}

	/// update score
	private void UpdateScore(){
		var x = S7CarController.instance.transform.localPosition.x;
		// The score only grows. It keeps the farthest x reached, truncated, so 152.8 becomes 152.
		if (x > score && state == StateGame.playing) {
			score = (int)x;
		}
	}

	/// Method GameOver is called when you dead
	public void GameOver()
	{
		if (state == StateGame.gameover)
			return;
		state = StateGame.gameover;
		SetNewHighScore ();
		// The method is named by a string, so renaming LoadNewGame silently stops the reload.
		Invoke ("LoadNewGame", 5f);
	}
	private void LoadNewGame()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}

	/*HighScore*/
	public int GetHighScore()
	{
		// Returns 0 until a best has been saved.
		return PlayerPrefs.GetInt ("S7HighScore");
	}
	public bool SetNewHighScore()
	{
		if(score > GetHighScore()){
			PlayerPrefs.SetInt ("S7HighScore", score);
		}

		// Every finished run is reported, even when it is not a new best.
		GameLeaderBoardController.RecordStyle7 (score);
		return false;
	}

}
