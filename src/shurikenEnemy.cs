/*
 * A spinning shuriken flies toward the bottom corner opposite its start and is destroyed after
 * four seconds or when off camera. On spawn it raises player.timescale by score, from 1.24 above
 * 300 in steps of 0.04 to 1.44 above 3000, so a score of 900 gives 1.36.
 */
using UnityEngine;


public class shurikenEnemy : MonoBehaviour {
	
	public Vector3 target;
	public Transform myTransform;
	int speed = 30;
	int inverse =1;
	void Start () {
		myTransform = transform;
		attackPlayer();
		if(scoreDisplayer.score > 3000)
		{
			player.timescale = 1.44f;
			ResetTimeScale();
			
		}else if(scoreDisplayer.score > 1500){
			player.timescale  = 1.40f;		
			ResetTimeScale();
			
		}else if(scoreDisplayer.score > 800){
			player.timescale  = 1.36f;		
			ResetTimeScale();
		}
		else if(scoreDisplayer.score > 600){
			player.timescale  = 1.32f;		
			ResetTimeScale();
		}
		else if(scoreDisplayer.score > 400){
			player.timescale  = 1.28f;		
			ResetTimeScale();
		}
		else if(scoreDisplayer.score > 300){
			player.timescale  = 1.24f;		
			ResetTimeScale();
		}
	}

	void ResetTimeScale()
	{
		// Skipped in power mode, which restores the base scale when it ends.
		if(player.instance.powerCount < 3){
			Time.timeScale = player.timescale;
		}
	}
	
	void OnBecameInvisible (){
		
		Destroy(gameObject);
		
	}

	void Update () {
		myTransform.position = Vector3.MoveTowards(myTransform.position,target,speed  * Time.deltaTime);
		myTransform.Rotate(0,0,10 * inverse);
	}
	
	void attackPlayer(){
		if(transform.position.x > 9){
			inverse =1;
			target = new Vector3(-16,-16,-5);
		}else{
			
			inverse =-1;
			target = new Vector3(16,-16,-5);
		}
		Destroy(gameObject, 4);
	}
}
