using UnityEngine;

public class PSCharacterController : MonoBehaviour 
{	
	public static PSCharacterController instance;
	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The state check stops GameOver from running again every frame while the player keeps
		// falling.
		if(transform.localPosition.y < -9 && S5GameManager.instance.state != StateGames.gameover){
			GameOver();
		}
	}

	void GameOver()
	{
		S5GameManager.GameOver();
	}
}
