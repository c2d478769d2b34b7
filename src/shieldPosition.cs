/*
 * Keeps a shield on its target, spinning once its scale passes 3, and eases its scale toward 7.1
 * plus a sine wobble times the static transisitionState: 0 shrinks it away, 1 is normal, 2 doubles
 * it.
 */
using UnityEngine;

public class shieldPosition : MonoBehaviour {
	
	public Transform target;
	Transform thisTransform;
	Vector2 velocity;
	public float speed;
	public float count ;
	public Vector3 targetPosition;
	
	public float smoothTime = 0.3F;
	
	public static int transisitionState = 0;
	public  float rotateSpeed = -60;
		
	void Start () {
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		targetPosition = target.position;
		if(thisTransform.localScale.x >3){
			// Spin direction depends on which side of x 5 the target is.
			if( targetPosition.x > 5 ){
				thisTransform.Rotate(0,0,-rotateSpeed * Time.deltaTime);
			}else{
				thisTransform.Rotate(0,0,rotateSpeed * Time.deltaTime);
			}
		}
		
		thisTransform.position = targetPosition;
		
		count += speed * Time.deltaTime;
		float zCounter = Mathf.Sin(count);
		Vector3 targetScale = new Vector3(7.1f,7.1f,7.1f) + new Vector3(zCounter,zCounter,zCounter);
		targetScale *= transisitionState;
		thisTransform.localScale = Vector3.MoveTowards(thisTransform.localScale,targetScale,Time.deltaTime * 10);
	}
}
