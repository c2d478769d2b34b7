/*
 * Animates a power indicator: Start schedules Updates every 0.01 seconds, which steps a
 * sprite-sheet cell on mat and, while this renderer is enabled, shows two backgrounds and pulses
 * the background's scale; otherwise the backgrounds are hidden.
 */
using UnityEngine;

public class powerIndicatorItem : MonoBehaviour {

	
	public Vector3 target;
	Transform thisTransform;
	public float speed;
	public float count;

	public Transform backGround;
	public MeshRenderer backGroundRender;
	public MeshRenderer backGroundRender2;
	public Renderer thisRender;
	public Vector3 targetPosition;
	
	public float smoothTime = 0.3F;
	
	public Material mat;
	
	
	public int colCount =4;
	public int rowCount =2;
	public int rowNumber = 0; //Zero Indexed
	public int colNumber =0; //Zero Indexed
	public int totalCells =4;
	public int fps =1;
	
	Vector2 offset;
	
	
	void Start () {
		thisTransform = transform;
		thisRender = renderer;
		InvokeRepeating("Updates",0,0.01f);
	}
	
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps  ) 
	{
	  // Calculate index
	  if(mat == null || colCount == 0 || rowCount==0 )return;
	  // With fps 1 at 7.3 seconds the index is 7, and 7 % 4 gives cell 3.
	  int index = (int)(Time.time * fps);
	  // Repeat when exhausting all cells
	  index = index % totalCells;
	 
	  // Size of every cell
	  float sizeX = 1.0f / colCount;
	  float sizeY = 1.0f / rowCount;
	  Vector2 size =  new Vector2(sizeX,sizeY);
	 
	  // split into horizontal and vertical index
	  int uIndex = index % colCount;
	  int vIndex = index / colCount;
	 
	  // build offset
	  // v coordinate is the bottom of the image in opengl so we need to invert.
	  float offsetX = (uIndex+colNumber) * size.x;
	  // For cell 3 on a 4 by 2 sheet: size 0.25 by 0.5, u 3, v 0, offset 0.75 across and 0.5 up,
	  // the top row.
	  float offsetY = (1.0f - size.y) - (vIndex + rowNumber) * size.y;
	  Vector2 offsets = new Vector2(offsetX,offsetY);
	 
	  mat.SetTextureOffset ("_MainTex", offsets);
	  mat.SetTextureScale  ("_MainTex", size);
	}
	
	void Updates(){
	 
	 SetSpriteAnimation(colCount , rowCount , rowNumber , colNumber , totalCells , fps);

	  
		if(thisRender.enabled){
			backGroundRender.enabled = true;
			backGroundRender2.enabled = true;
			count += speed * 0.01f;
			float zCounter = Mathf.Sin(count);
			// Twice target plus a sine wobble of -1 to 1 per axis, approached by at most 0.1 per
			// call.
			Vector3 targetScale = target*2 + new Vector3(zCounter,zCounter,zCounter);
			backGround.localScale = Vector3.MoveTowards(backGround.localScale,targetScale,0.01f * 10);
		}else{
			backGroundRender.enabled = false;
			backGroundRender2.enabled = false;
		
		}
	}
	
	
}
