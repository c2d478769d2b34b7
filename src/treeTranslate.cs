using UnityEngine;

public class treeTranslate : MonoBehaviour {


	Transform thisTransform;
	// Use this for initialization
	void Start () {
		thisTransform = transform;
	}
	void OnBecameInvisible (){

		Destroy(gameObject);
	}
	// Update is called once per frame
	void Update () {
		// Moves with the shared scroll speed, so the positive value set at death reverses it.
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime );
	}
}
