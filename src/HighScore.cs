/*
 * Refreshes the current and best score displays each frame while the state is gameover or pause.
 * The values come from GameManager.instant.score and GetHighScore().
 */
using UnityEngine;

public class HighScore : MonoBehaviour
{
	
	[SerializeField]
	BWScore currentScore;
		
	[SerializeField]
	BWScore highScore;

	bool makeCaptureScreenshot = false;
	
	void OnEnable()
	{
	}
		
	void Start()
	{

	}

	void Update()
	{
		
		if (GameManager.state == GameManager.State.gameover || GameManager.state == GameManager.State.pause)
		{
		
			UpdateScore();
			
		}	
	}
    
    void LateUpdate()
	{

    
	}
	
	void UpdateScore()
	{	
		currentScore.SetScore(GameManager.instant.score);
		highScore.SetScore(GameManager.instant.GetHighScore());
	}
	
}
