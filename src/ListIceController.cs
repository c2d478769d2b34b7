using System.Collections.Generic;

using UnityEngine;



public class ListIceController : MonoBehaviour {
	

	public static ListIceController instance;			//singleton reference to this class

	public List<IceController> IceList;					//list of ice on screen

	public IceController IceNormal;						//prefab ice normal

	

	void Awake() {

		instance = this;

	}

	

	// Use this for initialization

	void Start() {

		Creator();

		Creator();

		Creator();

	}



	// Update is called once per frame

	void Update() {

		

	}



	private void Creator() {

		IceController ice = Object.Instantiate(IceNormal) as IceController;

		ice.transform.parent = transform;

		// The 1.34 x scale widens each ice piece without changing its height.
		ice.transform.localScale = new Vector3(1.34f, 1, 1);

		// LastIce reads the list before the new piece is added, so IceList must hold at least one
		// piece set in the inspector.
		ice.SetPostion(LastIce().transform);

		IceList.Add(ice);

	}



	public void Remove(IceController ice) {

		IceList.Remove(ice);

		Destroy(ice.gameObject);

		// Each removal creates one new piece, so the number of pieces on screen stays the same.
		Creator();

	}



	public IceController LastIce() {

		return IceList[IceList.Count - 1];

	}



	/// <summary>
	/// Returns the first piece not yet in its true position, in list order; null when all are
	/// placed.
	/// </summary>
	public IceController CurrentIce() {

		foreach (IceController ice in IceList) {

			if (!ice.isTruePositon) {

				return ice;

			}

		}

		return null;

	}

}
