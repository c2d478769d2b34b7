using UnityEngine;



public class Follow : MonoBehaviour {

	
		public Transform target;		// continue follow target

		Vector3 targetPos;				//position of camera need follow target



		void Update() {

				targetPos = transform.position;

				targetPos.y = target.position.y;

		// The camera keeps the target's y and stays 12 units to the left of it; z is unchanged.
		targetPos.x = target.position.x - 12;

				transform.position = targetPos;

		}

}
