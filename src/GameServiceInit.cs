using UnityEngine;

public class GameServiceInit : MonoBehaviour
{
	void Awake()
	{
	}
	
	bool initialised;
	
	void Start()
	{
		// Without a network connection the plugin waits: Update tries again each frame.
		if (Application.internetReachability == NetworkReachability.NotReachable)
			return;
		initialised = true;
		
		// debug log can be enabled to help debug issues with the plugin.
		PlayGameServices.enableDebugLog( true );
		
		PlayGameServices.init( "YOUR_CLIENT_ID.apps.googleusercontent.com", true, true, true );
		
		// you can alter the way toast notifications are displayed by changing the placement and display duration.
		PlayGameServices.setAchievementToastSettings( GPGToastPlacement.BOTTOM_CENTER, 50 );
		
		// Authentication runs last, after init and the toast settings have been applied.
		PlayGameServices.authenticate();	
	}
	
	
	void Update()
	{
		if (!initialised)
			Start();
	}
}
