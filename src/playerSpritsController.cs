/*
 * Keeps one of five child sprite objects visible: each named method passes one Transform to
 * Active, which enables it and disables the rest, and Start shows the running one.
 */
using UnityEngine;

public class playerSpritsController : MonoBehaviour
{


	[SerializeField]
	Transform runing;
	[SerializeField]
	Transform lon;
	[SerializeField]
	Transform bird;
	[SerializeField]
	Transform ong;
	[SerializeField]
	Transform squirrel;
	Transform[] states; 

	public static playerSpritsController instance;
	void Awake()
	{
		instance = this;
		// Built in Awake from the serialized fields, so they must be set in the scene.
		states = new Transform[5]{ runing, lon, bird, ong, squirrel };
	}

	void Start()
	{
		Running();
	}
	// Update is called once per frame
	void Update ()
	{
	
	}


	public void Lon()
	{
		Active(lon);
	}

	public void Running()
	{
		Active(runing);

	}

	public void Bird ()
	{
		Active(bird);
	}

	public void Ong()
	{
		Active(ong);
	}
	public void Squirrel()
	{
		Active(squirrel);
	}



	// Private 
	void Active( Transform acti )
	{
		foreach( Transform t in states)
		{
			if ( t ==  acti)
				t.gameObject.SetActive(true);
			else
				t.gameObject.SetActive(false);
		}
	}
}
