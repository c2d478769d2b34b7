/*
 * Moves the camera to a point ahead of a target on x, keeping its own starting height and depth.
 * The static instant field lets other scripts reach it.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {

	public static FollowCamera instant;

    //Old position
    public Vector3 fistPositon = new Vector3(4.25f, 0.8300002f, -10f);

	void Start () 
	{
        instant = this;
        fistPositon = transform.position;
	}
	
	void Update () 
	{
	}

    //Move camera
	public void UpdatePositon(Transform target, float distant = 4,float duration  = 1f){
        // For example, target x 3 with distant 4 gives a destination x of 7.
        sTween.moveTo(gameObject, duration, 0f, new Vector3(target.position.x + distant, 
			(fistPositon.y), fistPositon.z));        
	}
}
