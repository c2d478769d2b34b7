using UnityEngine;

public class S7DeathTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any 2D trigger entry ends the run, because the collider that entered is not checked.
	/// </summary>
	void OnTriggerEnter2D(){
		Debug.Log ("S7DeathTrigger");
		S7GameManager.instance.GameOver ();
	}
}
