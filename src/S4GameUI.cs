/*
 * Drives the menu and buttons from S4GameManager.state. UpdateGameUI shows the menu in pause,
 * gameover or sharing, hides it in Playing or wait, and toggles the pause button. Button handlers
 * change the state through S4GameManager.instant and then call UpdateGameUI so the screen follows;
 * Replay does not, since the scene reloads. HideMenu does not deactivate the menu; it only tweens
 * it 30 units above showPositon.
 */
using UnityEngine;



public class S4GameUI : MonoBehaviour {
	

	public static S4GameUI instant;	//singleton referense to this class

	[SerializeField]

	private BWUIButton playButton;		//button play

	[SerializeField]

	private BWUIButton replayButton;		//button replay

	[SerializeField]

	private BWUIButton resumeButton;		//button resume

	[SerializeField]

	private BWUIButton pauseButton;			//button pause

	[SerializeField]

	private BWUIButton shareButton;			// not used yet

	[SerializeField]

	private Transform menu;				//root element of menu

	[SerializeField]

	private BWScore currentBWScore;		// current score bitmap text

	[SerializeField]

	private  BWScore score;				//not used yet

	[SerializeField]

	private S4HighScore highScore;		// high score label

	[SerializeField]

	private BWUIButton leaderButton;		//leaderboard button

	[SerializeField]

	private Vector3 showPositon;			//Postion Menu ui for show



	private static float timeUpdateAdmob = -1;	//Timer Update Admob not used yet

	

	void Awake() {

		instant = this;

	}



	/// <summary>
	/// Applies the state at scene load; after Replay it is wait, so the menu slides up out of view.
	/// </summary>
	void Start() {

		UpdateScore();

		UpdateGameUI();

		GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);

	}



	void Update() {

		

	}

	

	public void UpdateScore() {

		currentBWScore.SetScore(S4GameManager.instant.score);

	}



	public void UpdateGameUI() {

		// Sharing also shows the menu, but ShowMenu sets buttons only for gameover and pause, so
		// in sharing they keep their last settings.
		if (S4GameManager.state == S4GameManager.State.pause ||

		    S4GameManager.state == S4GameManager.State.gameover ||

		    S4GameManager.state == S4GameManager.State.sharing) {

			ShowMenu();

			HidePauseButton();

		}

		else if (S4GameManager.state == S4GameManager.State.Playing) {

			Debug.Log("HideAdmob");

			ObroriaAdmobCall.HideBanner();



			ShowPauseButton();

			HideMenu();

		}

		else if (S4GameManager.state == S4GameManager.State.wait) {

			HideMenu();

		}

	}



	public void HidePauseButton() {

		pauseButton.gameObject.SetActive(false);

	}



	void ShowPauseButton() {

		pauseButton.gameObject.SetActive(true);

	}



	void ShowMenu() {



		menu.gameObject.SetActive(true);

		highScore.UpdateScore();



		// gameover offers replay and the leaderboard; pause offers resume; both show the high
		// score.
		if (S4GameManager.state == S4GameManager.State.gameover) {

			playButton.gameObject.SetActive(false);

			replayButton.gameObject.SetActive(true);

			shareButton.gameObject.SetActive(false);

			resumeButton.gameObject.SetActive(false);

			highScore.gameObject.SetActive(true);

			leaderButton.gameObject.SetActive(true);

		}

		else if (S4GameManager.state == S4GameManager.State.pause) {

			playButton.gameObject.SetActive(false);

			replayButton.gameObject.SetActive(false);

			shareButton.gameObject.SetActive(false);

			resumeButton.gameObject.SetActive(true);

			highScore.gameObject.SetActive(true);

			leaderButton.gameObject.SetActive(false);

		}

		sTween.moveTo(menu.gameObject, 1, 0, showPositon);

	}



	void HideMenu() {

		sTween.moveTo(menu.gameObject, 1, 0, showPositon + Vector3.up * 30);

	}



	/// <summary>
	/// Sets the state to wait, so UpdateGameUI takes the wait branch and only hides the menu.
	/// </summary>
	void Play() {

		S4GameManager.instant.Wait();



		UpdateGameUI();

	}



	void Replay() {

		S4GameManager.instant.Replay();

	}



	void Resume() {

		S4GameManager.instant.Resume();

		UpdateGameUI();

	}

	void BackButton() {

		Application.LoadLevel("Login");

	}



	void Share() {

	}

	void LeaderBoard() {

		GameLeaderBoardController.ShowLeaderBoard();

	}

	void Pause() {

		S4GameManager.instant.Pause();

		UpdateGameUI();

	}



	/// <summary>
	/// error is null on success, and then the menu is refreshed; otherwise only the error is
	/// logged.
	/// </summary>
	void completionHandler( string error, object result ) {

		if( error != null ) {

			Debug.LogError( error );

		}

		else {

			UpdateGameUI();

		}
	}

}
