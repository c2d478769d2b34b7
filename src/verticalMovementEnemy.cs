/*
 * Moves an enemy sideways from a random x, reversing and mirroring past x ±8 while cycling
 * runTextures; movement is multiplied by player.health, so it stops at 0.
 */
using UnityEngine;

public class verticalMovementEnemy : MonoBehaviour {

	Vector3 originalPosition;
	Transform myTransform;
	public Texture[] runTextures;
	public float moveMentSpeed;
	float changedTime;

	private float runAnimationTextureCount = 0;
	public float runAnimationTextureSpeed;
	public Material mat;
	// Use this for initialization
	void Start () {
		myTransform = transform; 
		originalPosition = myTransform.position;
		// Random.Range on ints gives -6 to 5.
		myTransform.position = new Vector3(Random.Range(-6,6), originalPosition.y,originalPosition.z);
		mat = renderer.material;
		myTransform.localScale = new Vector3(.37627542f,.7762754f,7.2f);
	}
	
	// Update is called once per frame
	void Update () {

		runAnimationTextureCount += runAnimationTextureSpeed * Time.deltaTime;
		
		if(runAnimationTextureCount > runTextures.Length -1){
			runAnimationTextureCount  =0;
		}
		
		// Rounding picks the nearest frame: with four textures 2.6 shows frame 3, and past 3 it
		// wraps to 0.
		mat.mainTexture = runTextures[Mathf.RoundToInt(runAnimationTextureCount)];
		
		
		myTransform.Translate(moveMentSpeed * Time.deltaTime *player.health,0,0);
		
		// Checked every 0.3 seconds, giving a turned enemy time to get back inside ±8 before it
		// could turn again.
		if(Time.timeSinceLevelLoad - changedTime >0.3){
			changedTime = Time.timeSinceLevelLoad;
			
			if(myTransform.position.x >8 ){
				moveMentSpeed *= -1;
				myTransform.localScale = new Vector3(.37627542f,.7762754f,7.2f);
			}else if(myTransform.position.x < -8){
				moveMentSpeed *= -1;
				myTransform.localScale = new Vector3(-.37627542f,.7762754f,7.2f);
			}
		}  
	}
}
