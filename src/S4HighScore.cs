/*
 * Shows the current and best scores of the style 4 game, or of S5 through UpdateScoreStyle5. Each
 * time the object is enabled, it refreshes the scores in the next LateUpdate and saves a
 * screenshot half a second later.
 */
using UnityEngine;



public class S4HighScore : MonoBehaviour {
	

	[SerializeField]

	private BWScore currentScore;

	[SerializeField]

	private BWScore highScore;

	private bool makeCaptureScreenshot;

	

	private void OnEnable() {

		makeCaptureScreenshot = true;

	}

	

	void Start() {

		

	}



	void Update() {

		

	}

	

	private void LateUpdate() {

		if (makeCaptureScreenshot) {

			makeCaptureScreenshot = false;

			UpdateScore();

			Invoke("GetScreenshot", 0.5f);

		}

	}

	

	public void UpdateScore() {

		currentScore.SetScore(S4GameManager.instant.score);

		highScore.SetScore(S4GameManager.instant.GetHighScore());

	}



	public void UpdateScoreStyle5() {

		currentScore.SetScore(S5GameManager.instance.score);

		highScore.SetScore(S5GameManager.instance.GetHighScore());
	}

	private void GetScreenshot() {

		string filename = "someScreenshot.png";

		Application.CaptureScreenshot(filename);
		
	}

}
