/*
 * Makes a clicked object call a named method on a configured target through SendMessage, with an
 * optional brief shrink as feedback.
 */
using UnityEngine;
using System.Collections;

public class S5UIButton : MonoBehaviour 
{	
	[SerializeField]
	GameObject ControllerOBJ;

	[SerializeField]
	string MethodName;

	bool clicked;

	[SerializeField]
	bool changeScaleWhenClick = true;



	Vector3 scale = Vector3.one;
	// Use this for initialization
	void Start () {
		scale = transform.localScale;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){	
		// The clicked flag blocks repeat presses until the shrink coroutine restores the scale,
		// about 0.1 s later.
		if(clicked)return ;
		clicked = true;
		Debug.Log("Click "+gameObject.name);

		if(ControllerOBJ!=null && MethodName!= null){
			ControllerOBJ.SendMessage(MethodName);
		}
		if(changeScaleWhenClick){			
			StartCoroutine(WhiteClick());
		}else{
			// Without the animation the flag is released at once, so presses are never blocked.
			clicked = false;
		}
	}
	IEnumerator WhiteClick(){		
		// Shrinks to about 87% (1/1.15) of the scale captured in Start.
		transform.localScale = scale/1.15f;
		yield return new WaitForSeconds(0.1f);
		transform.localScale = scale;
		clicked = false;
	}
}
