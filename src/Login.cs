/*
 * Menu scene script. Start logs the screen name to Google Analytics when its instance exists. Each
 * PlayStyle method stores the chosen style in the static GameManager.style before loading that
 * style's scene, so the choice survives the load.
 */
using UnityEngine;

public class Login : MonoBehaviour {
    void Start()
    {
		if (GoogleAnalytics.instance) 
		{
		   GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);
		}


		// wait makes GameUI in the loaded scene open with the Play button showing.
		GameManager.state = GameManager.State.wait;
    }
	
	
	void OnDisable()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void PlayStyle1()
	{
		GameManager.style = GameManager.Style.style1;
		Application.LoadLevel("gameplay");
	}
	
	void PlayStyle2()
	{
		GameManager.style = GameManager.Style.style2;
		Application.LoadLevel("gameplayStyle02");
	}

	void PlayStyle3()
	{
		GameManager.style = GameManager.Style.style3;
		Application.LoadLevel("gameplayStyle3");
	}
	
	void PlayStyle4()
	{
		GameManager.style = GameManager.Style.style4;
		Application.LoadLevel("gameplayStyle4");
	}

	void PlayStyle5()
	{
		GameManager.style = GameManager.Style.style5;
		Application.LoadLevel("gameplayStyle5");
	}
	
	void PlayStyle6()
	{
		GameManager.style = GameManager.Style.style6;
		Application.LoadLevel("gameplayStyle6");
	}
}
