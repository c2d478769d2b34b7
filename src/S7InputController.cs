/*
 * Turns holding the pointer on this object into gas or brake input: each frame CheckHit raycasts
 * from the mouse, then Update swaps sprites, moves the game from wait to playing, and shifts
 * car.inputController by deltaTime.
 */
using UnityEngine;

public class S7InputController : MonoBehaviour {

	public bool isBrake = true;

	[SerializeField]
	private Transform defaultSprite;

	[SerializeField]
	private Transform  onTouchSprite;

	// Use this for initialization
	void Start () {
		SetSprite (false);
	}

	void SetSprite(bool touching){
		onTouchSprite.gameObject.SetActive (touching);
		defaultSprite.gameObject.SetActive (!touching);
	}
	
	// Update is called once per frame
	void Update () {
		if (CheckHit ()) {
			SetSprite(true);
			if(S7GameManager.instance.state == S7GameManager.StateGame.wait) S7GameManager.instance.state = S7GameManager.StateGame.playing;
			if(isBrake) S7CarController.instance.car.inputController -= Time.deltaTime;
			else S7CarController.instance.car.inputController += Time.deltaTime;
		} else {
			SetSprite(false);
		}
	}

	private bool CheckHit () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit ;
		if(Input.GetMouseButton(0) && Physics.Raycast(ray,out hit)){

			Debug.Log(gameObject);
			if(hit.transform.GetComponent<S7InputController>()!=null)
			{
				// Hitting another button returns false without zeroing input, so that button's own
				// change is kept.
				return hit.transform == transform;
			}else{
				S7CarController.instance.car.inputController = 0;
			}	
		}else{
			// No press or no hit zeroes input, so each new press ramps from zero.
			S7CarController.instance.car.inputController = 0;
		}
		return false;
	}
}
