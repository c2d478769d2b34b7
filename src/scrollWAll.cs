/*
 * Scrolls the renderer's texture offset by uvAnimationRate per second, accumulated in uvOffset.
 */
using UnityEngine;

public class scrollWAll : MonoBehaviour {

 public int materialIndex;

 public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );

 public string textureName = "_MainTex";

	Vector2 uvOffset = Vector2.zero;

 void LateUpdate() 
 {   
    uvOffset += ( uvAnimationRate * Time.deltaTime );
    renderer.material.SetTextureOffset( textureName, uvOffset );
 }
	
}
