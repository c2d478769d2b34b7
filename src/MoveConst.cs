/*
 * Slides this object along its local x axis every physics step at a shared static speed, but only
 * while the flag chosen by activeType (global or local) is on.
 */
using UnityEngine;

public class MoveConst : MonoBehaviour 
{
	public ActiveTypes activeType;
	
	public bool activeLocal = true;
	public static bool activeGlobal = true;

	public enum ActiveTypes{global, local};
	Vector3 velocity = new Vector3(-0.08f,0,0);
	public static float speed = -0.13f;
	float Delta = 1;

	// Use this for initialization
	void Start () {
		Time.fixedDeltaTime = 0.005f;
		// With fixedDeltaTime at 0.005, Delta is 0.02/0.005 = 4, so a speed of -0.13 moves -0.0325
		// per step, which matches -0.13 per 0.02 s step.
		Delta = 0.02f/Time.fixedDeltaTime;

		velocity = new Vector3(speed/Delta,0,0);		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate()
	{
		// Rebuilt every step so that changes to the static speed take effect at once.
		velocity = new Vector3(speed/Delta,0,0);		

		if(activeType == ActiveTypes.global && MoveConst.activeGlobal || activeType == ActiveTypes.local && activeLocal){			
			transform.localPosition+= velocity;
		}
	}
}
