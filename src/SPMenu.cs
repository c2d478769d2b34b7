using UnityEngine;

/// <summary>
/// This class holds no behaviour, only the empty Unity callbacks.
/// </summary>
public class SPMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
