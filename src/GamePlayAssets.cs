/*
 * An asset type with no data; Unity never calls Start or Update on a ScriptableObject.
 */
using UnityEngine;

public class GamePlayAssets : ScriptableObject {

	void Start () {
        
	}
	
	void Update () {
        
	}
}
