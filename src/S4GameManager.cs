/*
 * Holds the score and a static game state that the UI and tubes read. The methods mostly just
 * switch that state; GameOver also saves the high score and refreshes S4GameUI after 1.5 seconds.
 */
using UnityEngine;



public class S4GameManager : MonoBehaviour {

	public int score;



	public enum State {

		wait,

		Playing,

		pause,

		gameover,

		sharing

	}

	

	public static State state = State.wait;

	

	public void AddPoint(int add) {

		S4SoundManager.instant.PlayHitCoinSound();

		score += add;

		S4GameUI.instant.UpdateScore();

	}



	public int GetHighScore() {

		return PlayerPrefs.GetInt("S4HighScore");

	}



	public bool SetNewHighScore() {



		// PlayerPrefs.GetInt returns 0 for a missing key, so on first play any positive score is
		// stored.
		if (score > GetHighScore()) {

			PlayerPrefs.SetInt("S4HighScore", score);

		}

		GameLeaderBoardController.RecordStyle4(score);

		return false;

	}

	

	public static S4GameManager instant;

	

	void Awake() {

		instant = this;

	}

	

	// Use this for initialization

	void Start() {

		state = State.wait;

	}

	

	// Update is called once per frame

	void Update() {

		

	}

	

	public void Wait() {

		state = State.wait;

	}



	public void Play() {

		state = State.Playing;

	}



	public void Pause() {

		state = State.pause;

	}

	public void Share() {

		state = State.sharing;

	}

	

	public void Resume() {

		state = State.Playing;

	}



	public void GameOver() {

		SetNewHighScore();

		state = State.gameover;

		Invoke("UpdateGameUI", 1.5f);



	}



	public void UpdateGameUI() {

		S4GameUI.instant.UpdateGameUI();

	}



	public void Replay() {

		state = State.wait;

		// state is reset before reloading because a static field keeps its value across the scene
		// load.
		Application.LoadLevel(Application.loadedLevelName);

	}



}
