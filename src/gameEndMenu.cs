/*
 * Shows the end-of-game scores and handles restart, menu and leaderboard choices. Start records
 * the score, keeps a per-scene best in PlayerPrefs under the scene name followed by "bestScore",
 * and writes both rounded. Space reloads the scene; the joystick button raycasts from the mouse
 * position and acts on the hit collider's name.
 */
using UnityEngine;

public class gameEndMenu : MonoBehaviour {

	public TextMesh bestScoreTxtMesh;
	public TextMesh currentScoreTxtMesh; 
	float bestScore;
	void Start () {
		bestScore = PlayerPrefs.GetFloat(Application.loadedLevelName + "bestScore");
		GameLeaderBoardController
			.RecordStyle3((int)scoreDisplayer.score);
		if (bestScore < scoreDisplayer.score)
		{
			PlayerPrefs.SetFloat(Application.loadedLevelName + "bestScore",scoreDisplayer.score);
			bestScore = PlayerPrefs.GetFloat(Application.loadedLevelName + "bestScore");
		}

		bestScoreTxtMesh.text = "best    :  "+ Mathf.RoundToInt(bestScore);
		currentScoreTxtMesh.text = "Height :  " + Mathf.RoundToInt( scoreDisplayer.score);
		
	}

	public RaycastHit hit;
	void Update () {

		if ( Input.GetKeyDown(KeyCode.Joystick1Button0))
		{
			control(Input.mousePosition);
		}


		if(Input.GetKeyDown(KeyCode.Space)){
			// These plain "score" and "bestScore" keys are separate from the per-scene best key
			// read in Start.
			PlayerPrefs.SetFloat("score", Mathf.RoundToInt( scoreDisplayer.score));
			PlayerPrefs.SetFloat("bestScore", Mathf.RoundToInt( bestScore));
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
	void control(Vector3 a){
		Ray ray = Camera.main.ScreenPointToRay (a);
		
		// Uses 3D physics, so buttons need 3D colliders within 500 units.
		if (Physics.Raycast (ray, out hit,500.0f)) {
		string objName = hit.collider.name;
			if(objName.Contains("play")){
				
				PlayerPrefs.SetFloat("score", Mathf.RoundToInt( scoreDisplayer.score));
				PlayerPrefs.SetFloat("bestScore", Mathf.RoundToInt( bestScore));
				Debug.Log("AdMobPlugin.instance.Hide");
				ObroriaAdmobCall.HideBanner();
				Application.LoadLevel(Application.loadedLevelName);
				
			}else if(objName.Contains("Menu")){
				
				Application.LoadLevel("Login");
				
			}
			// Checked apart from the play and Menu branches, so a name containing both "play" and
			// "leader" runs both.
			if(objName.Contains("leader")){

				Debug.Log("clicked Leaders");
				PlayerPrefs.SetFloat("score", Mathf.RoundToInt( scoreDisplayer.score));
				PlayerPrefs.SetFloat("bestScore", Mathf.RoundToInt( bestScore));
				Debug.Log(" GameLeaderBoardController.ShowLeaderBoard");
				GameLeaderBoardController.ShowLeaderBoard();
			}
			
		}
	}
}
