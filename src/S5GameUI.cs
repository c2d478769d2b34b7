/*
 * Drives the play screen. It refreshes the score displays every frame, sends the up and down
 * presses to the current ice piece, and runs the end-of-game menu. On game over it plays the death
 * sound, shows the banner, hides the up and down buttons and slides the end menu to showPosition.
 * Replay slides the menu away and reloads the scene.
 */
using UnityEngine;

public class S5GameUI : MonoBehaviour {
	#region singleton
	public static S5GameUI instance;
	#endregion

	[SerializeField]
	BWScore currentBWScore;
	[SerializeField]
	S4HighScore highScore;

	[SerializeField]
	S5UIButton upBtn,downBtn;

	[SerializeField]
	Transform MenuEndGame;


	[SerializeField]
	Vector3 showPosition;

	void Awake(){
		instance = this;
	}
	// Use this for initialization
	void Start () {
		// Placed at once so that the menu starts off-screen, 500 units above showPosition.
		HideMenuEndGame();	
		ObroriaAdmobCall.HideBanner();
		GoogleAnalytics.instance.LogScreen (Application.loadedLevelName);
	}
	

	// Update is called once per frame
	void Update () {
		currentBWScore.SetScore(S5GameManager.instance.score);
		highScore.UpdateScoreStyle5();
	}


	#region Button
	/// <summary>
	/// These button handlers are reached by name through SendMessage, as S5UIButton does, so
	/// renaming one breaks that link.
	/// </summary>
	void UpBtnClick(){
		ListIceController.instance.CurrentIce().MoveUp();
		Debug.Log("UpBtnClick");
	}

	void DownBtnClick(){
		ListIceController.instance.CurrentIce().MoveDown();
		Debug.Log("DownBtnClick");
	}


	void PlayBtn(){
		HideMenuEndGame(1);
		// Invoke finds Replay by name after 0.3 s, which reloads the scene while the 1-second
		// slide is still running.
		Invoke("Replay",0.3f);
	}
	void BackButton(){
		Application.LoadLevel("Login");
	}
	void LeaderBoard(){
		GameLeaderBoardController.ShowLeaderBoard();
	}
	#endregion

	void Replay(){
		ObroriaAdmobCall.HideBanner();
		Application.LoadLevel(Application.loadedLevelName);
	}

	#region GameOver
	public void _GameOver(){		
		S4SoundManager.instant.PlayDieSound();
		ObroriaAdmobCall.ShowBanner();
		HideUpDownButton();
		ShowMenuEndGame();
	}

	public static void GameOver(){
		instance._GameOver();		
	}

	void HideUpDownButton(){
		upBtn.gameObject.SetActive(false);
		downBtn.gameObject.SetActive(false);
	}

	void ShowMenuEndGame(){
		sTween.moveTo(MenuEndGame.gameObject,1f,0,showPosition);
	}

	void HideMenuEndGame(float duration = 0){
		// A zero duration places the menu directly instead of tweening it.
		if(duration == 0){
			MenuEndGame.localPosition = showPosition + Vector3.up*500;
		}else
			sTween.moveTo(MenuEndGame.gameObject,duration,0,showPosition + Vector3.up*500);
	}

	static float timeUpdateAdmob = -1;
	#endregion
}
