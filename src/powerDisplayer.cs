/*
 * Swaps the texture on thisMat by power id: 0 bird, 1 shuriken, 2 squirrel; 3 and other ids leave
 * it unchanged.
 */
using UnityEngine;

public class powerDisplayer : MonoBehaviour {

	// 0 for dove , 1 for ninjaShuriken , 2 for squiral , 3 for tiger
	public Texture bird;
	public Texture shuriken ;
	public Texture squirrel ;
	
	public static int powerCount;
	public Material powerDisplayerMaterial;
	public Material thisMat;
	
	public Renderer firstRenderer;
	public Renderer secondRenderer;
	public Renderer thirdRenderer;
	
	public void setTextureBasedOnID(int id){
		switch(id){
			case 0:
				// The material itself is changed, so every renderer sharing it shows the new
				// texture.
				thisMat.mainTexture = bird;
				break;
			case 1:
				thisMat.mainTexture = shuriken;
				break;
			case 2:
				thisMat.mainTexture = squirrel;
				break;
			case 3:
				
				break;
		}
		
	}

	void Start () {
	}
	
	void UpdateKill () {
	}
}
