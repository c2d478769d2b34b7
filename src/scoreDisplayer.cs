/*
 * Every 0.05 seconds adds incrementSpeed times 0.05 times player.health to the static score and
 * shows it rounded; at health 0 growth stops and the text slides right.
 */
using UnityEngine;

public class scoreDisplayer : MonoBehaviour {
	public TextMesh myText;
	public static float score = 0;
	public float incrementSpeed;
	void Start () {
		score = 0;	
		myText = GetComponent<TextMesh>();
		InvokeRepeating("Updates",0,0.05f);
	}
	
	void Updates () {
		if(player.health <0){
			return;
		}
		score+= incrementSpeed * 0.05f * player.health;
		
		myText.text = ""+ Mathf.Round(score);
		
		if(player.health == 0){
			transform.Translate(0.05f * 40 ,0,0);
		}
		
	}
	void  OnBecameInvisible (){
		
		Destroy(gameObject);
		
	}
}
