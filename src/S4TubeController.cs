/*
 * Moves a tube left only while the state is Playing. It scores one point once it passes the
 * character's x and asks S4TubeCreator to replace it past x -19.
 */
using UnityEngine;



public class S4TubeController : MonoBehaviour {
	

	private bool callceated = false;		//call when tube created

	private bool callAddedScore = false;	//call when tube added

	float speed = 5.6f;						//Speed of moving for tube

	float endPostion = -19;						//postion end of screen

	[SerializeField]

	private float AddScorePositon = -55.27f;			// position for add score

	bool isMove = true;						//is moving

	void Start() {

		// The serialized value is overwritten here by the character's x.
		AddScorePositon = S4GMCharacterController.instance.transform.localPosition.x;

	}



	void Update() {

		if (S4GameManager.state != S4GameManager.State.Playing) {

			if (isMove) {

				isMove = false;

			}

			return;

		}

		if (!isMove) {

			isMove = true;

		}





		if (transform.localPosition.x < endPostion) {

			CallDestroy();

		}

		if (transform.localPosition.x < AddScorePositon) {

			GetPoint();

		}

	}



	void FixedUpdate() {

		if (isMove) {

			// 0.02 matches Unity's default fixed timestep, so at that setting the tube moves about
			// 5.6 units per second.
			transform.localPosition -= Vector3.right * speed * 0.02f;

		}

	}



	void CallMakeTube() {

		if (!callceated) {

			callceated = true;

			S4TubeCreator.instance.Create();

		}

	}



	void CallDestroy() {

		S4TubeCreator.instance.Delete(this);

	}



	void GetPoint() {

		if (!callAddedScore) {

			callAddedScore = true;

			S4GameManager.instant.AddPoint(1);

		}

	}

}
