/*
 * Runs the menu overlay of a gameplay scene and moves the shared GameManager.state along with it.
 * Play, Resume and Pause start UpdateGameUI, which shows or hides the menu with a tween and writes
 * the new state only after the tween's duration plus delay has passed. ShowMenu picks which
 * buttons are visible for wait, pause and game over, and shows a banner unless advertising is
 * turned off; HideMenu hides the banner again. Start stores this component in the static instant
 * for other scripts.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections;
using Prime31;

public class GameUI : MonoBehaviour
{

    public static bool firstVideoRecorded = false;

    public static float lateupdate = 31f;

    public static GameUI instant;

    [SerializeField]
    BWUIButton playButton;

    [SerializeField]
    BWUIButton replayButton;

    [SerializeField]
    BWUIButton resumeButton;

    [SerializeField]
    BWUIButton pauseButton;

    [SerializeField]
    BWUIButton shareButton;

    [SerializeField]
    BWUIButton kamcordButton;

    [SerializeField]
    BWUIButton recordButton, stopRecordButton;
    
    [SerializeField]
    Transform menu;

    /// <summary>
    /// The menu tweens to ShowMenuPositon when shown and to HideMenuPositon, far above, when
    /// hidden.
    /// </summary>
    Vector3 ShowMenuPositon = new Vector3(0, 0.48f, 0);
    Vector3 HideMenuPositon = new Vector3(0, 20f, 0);

    [SerializeField]
    float durationShowMenu = 2f;

    [SerializeField]
    float delayShowMenu = 0.2f;
         
	[SerializeField]
	BWScore currentBWScore;
		
	[SerializeField]
	HighScore highScore;

    [SerializeField]
    BWUIButton leaderButton;
	
	[SerializeField]
	BWUIButton AchivementButton;
	
	[SerializeField]
	BWUIButton HideAdmobButton;
	
	[SerializeField]
	BWUIButton RateButton;

    string show = string.Empty;

    /// <summary>
    /// Static, so the count carries across scene loads and instances.
    /// </summary>
    private static int timesShowAdmobWhenGameOver;

    DateTime recordingStartedAt;

    void Start()
    {
        instant = this;
		
		
		// Opens the UI for the state the scene was entered with; for wait, set by Login, this is
		// the menu with the Play button.
		StartCoroutine(UpdateGameUI(GameManager.state));
		
		if (currentBWScore != null)
		{
			currentBWScore.SetScore(0);
		}

        stopRecordButton.gameObject.SetActive(false);
        recordButton.gameObject.SetActive(false);

    }
	
	/// <summary>
	/// Runs before Start on the first enable and again on each later enable, so the counter is
	/// reset to 0 every time.
	/// </summary>
	void OnEnable()
	{
		if (currentBWScore != null)
		{
			currentBWScore.SetScore(0);
		}
	}
	
	    
    void Update()
    {
    }
	
	public void UpdateScore()
    {
        currentBWScore.SetScore(GameManager.instant.score);    
    }

    /// <summary>
    /// With the defaults the wait is 2 + 0.2 = 2.2 s, so Playing only takes effect once the menu is
    /// off screen. A state that matches neither branch, such as nothing, is written at once.
    /// </summary>
    public IEnumerator UpdateGameUI(GameManager.State state)
    {
        if (state == GameManager.State.wait || state == GameManager.State.pause || state == GameManager.State.gameover || state == GameManager.State.sharing)
        {
            // The pause button is hidden before the menu slides in.
            HidePauseButton();
            yield return StartCoroutine(ShowMenu(state));            
        }
        else if (state == GameManager.State.Playing)
        {
            yield return StartCoroutine(HideMenu(state));
            ShowPauseButton();
            
        }


        GameManager.state = state;
    }
	
	void HidePauseButton()
	{
		pauseButton.gameObject.SetActive(false);
	}
	
	void ShowPauseButton()
	{
		pauseButton.gameObject.SetActive(true);
	}
	
	void ShowAchivement()
	{
		GameAchievements.ShowAchivements();
	}
		
	/// <summary>
	/// The sharing state matches no branch here, so button visibility is left unchanged, but the
	/// menu still slides in.
	/// </summary>
	IEnumerator ShowMenu(GameManager.State state)
	{
		if (state == GameManager.State.wait)
		{
			playButton.gameObject.SetActive(true);
			replayButton.gameObject.SetActive(false);
			resumeButton.gameObject.SetActive(false);
            highScore.gameObject.SetActive(false);
            leaderButton.gameObject.SetActive(false);
		}
		else if (state == GameManager.State.gameover)
		{
			playButton.gameObject.SetActive(false);
			replayButton.gameObject.SetActive(true);
			resumeButton.gameObject.SetActive(false);
            highScore.gameObject.SetActive(true);
            leaderButton.gameObject.SetActive(true);
			
			ShowAdmob();

            timesShowAdmobWhenGameOver++;

        }
		else if (state == GameManager.State.pause)
		{
			playButton.gameObject.SetActive(false);
			replayButton.gameObject.SetActive(false);
			resumeButton.gameObject.SetActive(true);
            highScore.gameObject.SetActive(true);
            leaderButton.gameObject.SetActive(false);
			ShowAdmob();
			
		}	
		
		
		sTween.moveTo(menu.gameObject, durationShowMenu, delayShowMenu, ShowMenuPositon);
		
		yield return new WaitForSeconds(durationShowMenu + delayShowMenu);




        // Runs after the wait, so the capture includes the fully shown game-over menu.
        if (state == GameManager.State.gameover)
		   GetScreenshot ();
	}
	
	/// <summary>
	/// The banner and rate button are hidden only after the slide-out has finished.
	/// </summary>
	IEnumerator HideMenu(GameManager.State state = GameManager.State.nothing)
	{
				
		sTween.moveTo(menu.gameObject, durationShowMenu, delayShowMenu, HideMenuPositon);
		
		yield return new WaitForSeconds(durationShowMenu + delayShowMenu);
		
		HideAdmob();
	}
	
	#region admob
	
	/// <summary>
	/// The banner is skipped when GameAchievements reports that advertising is hidden.
	/// </summary>
	void ShowAdmob()
	{
		if (!GameAchievements.IsHideAdvertisement())
			ObroriaAdmobCall.ShowBanner();
	}
	
	void HideRate()
	{
		RateButton.gameObject.SetActive(false);
	}
	
	void OnGUI()
	{
		
	}
	
	void HideAdmob()
	{
		HideRate();
		ObroriaAdmobCall.HideBanner();
	}
	
	
	/// <summary>
	/// Shows the hide button after 4 s and hides the banner 24 s later, 28 s after the start.
	/// </summary>
	IEnumerator AutoHideAdmob()
	{
		
		yield return new WaitForSeconds(4f);
		HideAdmobButton.gameObject.SetActive(true);
		yield return new WaitForSeconds(24f);
		HideAdmob();
		
	}
	
	#endregion


	
    void GetScreenshot()
    {
        string full_path = "someScreenshot.png";
        Application.CaptureScreenshot(full_path);
    }

    void Back()
    {
        Application.LoadLevel("Login");
    }
	
    void Play()
    {
        playButton.gameObject.SetActive(false);
        StartCoroutine(UpdateGameUI (GameManager.State.Playing));
    }
	
	void Replay()
	{
		// The button is hidden at once so a second press can't start another replay while the menu
		// slides out.
		replayButton.gameObject.SetActive(false);
		StartCoroutine (ReplayCouroutine ());
	}
	
	IEnumerator ReplayCouroutine()
	{
		// The state is not written here; GameManager.instant.Replay runs once the menu is gone.
		yield return StartCoroutine(HideMenu(GameManager.State.nothing));
		GameManager.instant.Replay();
	}

    void Resume()
    {
       
        ResumeRecordKamcord();


        resumeButton.gameObject.SetActive(false);
        StartCoroutine(UpdateGameUI(GameManager.State.Playing));
    }

    void Record()
    {
        recordButton.gameObject.SetActive(false);
        stopRecordButton.gameObject.SetActive(true);
        StartRecordKamcord();
        PauseRecordKamcord();
    }

    void StopRecord()
    {
        stopRecordButton.gameObject.SetActive(false);
        StopRecordKamcord();
    }


    void Share()
    {
        
    }


    bool Authorized()
    {
        return false;
    }
    
    void PostImageToFacebook()
    {
       
    }

    void LeaderBoard()
    {
        Debug.Log("LeaderBoard");
        GameLeaderBoardController.ShowLeaderBoard();
    }



    void Pause()
    {
        PauseRecordKamcord();
        // Cancels any UpdateGameUI still waiting, such as one started by Play, so a late write of
        // Playing cannot override the pause.
        StopAllCoroutines();
        GameManager.instant.Pause();
        StartCoroutine(UpdateGameUI(GameManager.State.pause));
    }
	
	
    void Rate()
    {
        RateButton.gameObject.SetActive(false);
        // The ClickedRate flag is stored only when a network is reachable; the button is hidden
        // either way.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            PlayerPrefs.SetInt("ClickedRate", 1);
        }
    }

    void ShowViewKamcord()
    {
    }

    void StartRecordKamcord()
   {
    
   }

    void PauseRecordKamcord()
    {
    }

    void ResumeRecordKamcord()
    {
    }

    void StopRecordKamcord()
    {
     
    }

    void completionHandler(string error, object result)
    {
        if (error != null)
        {
            Debug.LogError(error);
        }
        else
        {
            ShowSuccessfullShareFacebook();
            Utils.logObject(result);
            // A missing key reads as 0, so the first successful share stores 1.
            int timesShare = PlayerPrefs.GetInt("ShareFacebookTimes");
            timesShare += 1;
            PlayerPrefs.SetInt("ShareFacebookTimes", timesShare);
        }
    }

    [SerializeField]
    Transform successfull;

    /// <summary>
    /// The confirmation is shown for 2.5 s through Invoke by method name; nothing happens if
    /// successfull is unassigned.
    /// </summary>
    void ShowSuccessfullShareFacebook()
    {
        if (successfull)
        {
            successfull.gameObject.SetActive(true);
            Invoke("HideSuccessfullShareFacebook", 2.5f);
        }
    }

    void HideSuccessfullShareFacebook()
    {
        if (successfull)
        {
            successfull.gameObject.SetActive(false);
        }
    }

}
