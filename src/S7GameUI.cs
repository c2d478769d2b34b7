/*
 * Shows S7GameManager scores on text meshes, each suffixed with "m": Start fills the in-game
 * labels, and Update rewrites the current score and both menu labels every frame.
 */
using UnityEngine;

public class S7GameUI : MonoBehaviour {
	public TextMesh currentScore;
	public TextMesh highScore;
	public TextMesh HighScoreOnMenu;
	public TextMesh endScoreOnMenu;
	public Transform inputButtons;
	public Transform Menu;
	public Vector3 PosShowMenu;
	// Use this for initialization
	void Start () {
		currentScore.text = "0m";
		// Set only in Start, so a record saved during this run appears here only after the scene
		// reloads.
		highScore.text = S7GameManager.instance.GetHighScore() + "m";
	}
	
	// Update is called once per frame
	void Update () {
		currentScore.text = string.Empty + S7GameManager.instance.score + "m";
		HighScoreOnMenu.text = "Farthest: " + S7GameManager.instance.GetHighScore ()+"m";
		endScoreOnMenu.text = S7GameManager.instance.score + "m";
	}

	private void BackButton(){
	}

	private void ShowInputButtons(){
		inputButtons.gameObject.SetActive(true);
	}

	private void HideInputButtons(){
		inputButtons.gameObject.SetActive(false);
	}
}
