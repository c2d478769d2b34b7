using UnityEngine;

public class staticSpeed : MonoBehaviour {

	public static Vector3 scrollingSpeed = new Vector3(0,-30,0);
	// Use this for initialization
	void Start () {
		scrollingSpeed = new Vector3(0,-30,0);
	}
	
	// Update is called once per frame
	void Update () {
		// The shared downward scroll speeds up by 0.05 per second until it reaches -60, and stops
		// changing once the hero dies.
		if(scrollingSpeed.y > -60 && player.health  > 0)
			scrollingSpeed -= new Vector3(0,Time.deltaTime * .05f,0);
	}


}
