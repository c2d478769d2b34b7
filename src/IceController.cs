/*
 * Places one ice piece 3.65 units right of the previous one, at a random height of plus or minus
 * 1.5. MoveUp and MoveDown shift it by that same step, and it turns showColor and enables its
 * collider when its height matches trueHieght. Each frame it scores once as it passes the
 * character, and it asks ListIceController to replace it once it drifts left of -10.
 */
using System.Collections.Generic;

using UnityEngine;



public class IceController : MonoBehaviour {

	

	private enum IceTypes {

		normal,

		duble1,

		duble2

	}



	

	[SerializeField]

	private Collider2D IceCollider;		//collider of ice

	[SerializeField]

	private SpriteRenderer sprite;		//sprite of ice

	public bool isTruePositon = false;	//is true position

	private float trueHieght;			// true postion

	private bool added = false;			// is call added

	private float deltaY = 1.5f;		//default moving height

	

	// Use this for initialization

	void Start() {

		if (!isTruePositon) {

			sprite.color = hideColor;

		}

		else {

			sprite.color = showColor;

		}

	}

	

	// Update is called once per frame

	void Update() {

		if (transform.localPosition.x < -10) {

			ListIceController.instance.Remove(this);

		}

		if (transform.localPosition.x < PSCharacterController.instance.transform.localPosition.x && !added) {

			added = true;

			S5GameManager._AddScore();

		}

	}



	public void SetPostion(Transform lastPostion) {

		transform.localPosition = lastPostion.localPosition + Vector3.right * 3.65f;

		// Integer Range excludes its maximum, so random is 1 to 9: values 1 to 4 (four of nine) go
		// up, 5 to 9 go down.
		int random = UnityEngine.Random.Range(1, 10);

		Vector3 current = transform.localPosition;

		if (random < 5) {

			transform.localPosition = new Vector3(current.x, deltaY, 0);

		}

		else {

			transform.localPosition = new Vector3(current.x, -deltaY, 0);

		}

	}



	public void MoveUp() {

		transform.localPosition += Vector3.up * deltaY;

		CheckPositon();

	}

	public void MoveDown() {

		transform.localPosition -= Vector3.up * deltaY;

		CheckPositon();

	}



	void CheckPositon() {

		// trueHieght is never assigned in this class, so it stays 0; a piece set at 1.5 matches
		// exactly after one MoveDown.
		if (transform.localPosition.y == trueHieght) {

			S4SoundManager.instant.PlayHitCoinSound();

			isTruePositon = true;

			IceCollider.enabled = true;

			sprite.color = showColor;

		}

		else {

			sprite.color = hideColor;

		}

	}

	public Color hideColor;

	public Color showColor;

}
