using UnityEngine;

public class S4CharacterTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Any 2D trigger contact sends Die to the parent.
		transform.parent.SendMessage("Die");
	}
}
