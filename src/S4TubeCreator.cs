using System.Collections.Generic;

using UnityEngine;



public class S4TubeCreator : MonoBehaviour {
	

	public static S4TubeCreator instance;	//singletone >>> reference to class

	[SerializeField]

	List<S4TubeController> Tubelist;		//List of tube currently see on screen

	int index;								// Index tube

	[SerializeField]

	float distant = 10;						// distance between 2 tubes 

	[SerializeField]

	List<float> Ycreators = new List<float>();	//list of position for tube was creted

	List<float> Ypositions = new List<float>() {

		2,

		-0.5f,

		-3.5f,

		-7

	};

	[SerializeField]

	private S4TubeController TubePrefab;			//tube

	void Awake() {

		instance = this;

	}



	/// <summary>
	/// Four tubes are queued at start; Create needs the list to hold at least one tube already.
	/// </summary>
	void Start() {



		Create();

		Create();

		Create();

		Create();

	}



	public void Create() {



		S4TubeController tube = Object.Instantiate(TubePrefab) as S4TubeController;

		tube.transform.parent = transform;



		S4TubeController lastTube = GetLastTube();



		// Each new tube is placed distant units to the right of the current last tube, e.g. last x
		// 20 and distant 10 gives 30.
		tube.transform.localPosition = new Vector3(lastTube.transform.localPosition.x + distant, GetPosition(), 0);

		tube.transform.localScale = Vector3.one;

		Tubelist.Add(tube);

	}

	//find last tube in list

	private S4TubeController GetLastTube() {

		return Tubelist[Tubelist.Count - 1];

	}

	//destroy teube, create a new tube

	public void Delete(S4TubeController tube) {

		// Create runs before Remove, so the list is never empty when GetLastTube is called.
		Create();

		Tubelist.Remove(tube);

		Destroy(tube.gameObject);

	}

	//get random position

	private float GetPosition() {

		int i = UnityEngine.Random.Range(0, Ypositions.Count);

		// Repeats the random choice until the height differs from the last tube's height;
		// Ypositions needs at least two distinct values, or this recursion never ends.
		if (Ypositions[i] != GetLastTube().transform.localPosition.y) {

			Debug.Log(Ypositions[i]);

			return Ypositions[i];

		}

		return GetPosition();

	}

}
