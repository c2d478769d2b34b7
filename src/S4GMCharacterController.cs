/*
 * Moves a tap-controlled 2D character under S4GameManager.state: in wait a click only starts play,
 * and while Playing a click sets or boosts upward velocity and no click adds tiered downward
 * force. Die runs once the character drops below local y -16 or a child trigger sends it the Die
 * message.
 */
using UnityEngine;

public class S4GMCharacterController : MonoBehaviour 
{

	[SerializeField]
	Vector3 startPosition;

	[SerializeField]
	bool grounded = false;
	bool jump = false;

	public static S4GMCharacterController instance;

	[SerializeField]
	float force = 600;

	float addforcetime = 0f;
	bool alive = true;

	float defaultDeltaTime = 0.02f;
	// Use this for initialization
	void Awake () 
	{
		instance = this;
	}


	void Start () 
	{
		alive = true;
		Debug.Log(Time.fixedDeltaTime);
	}


	void OnEnable()
	{
		// Saved before overriding so OnDisable can put it back.
		defaultDeltaTime = Time.fixedDeltaTime;



		Time.fixedDeltaTime = 0.02f;
	}

	void OnDisable()
	{
		Time.fixedDeltaTime = defaultDeltaTime;
	}


	// Update is called once per frame
	void Update()
	{

		if ( !alive ) return;
		if ( transform.localPosition.y < -16)
		{
			Die ();
			return;
		}


		if ( S4GameManager.state == S4GameManager.State.wait )
		{
			// The first tap in wait only starts play and does not jump.
			if ( Input.GetMouseButtonDown(0))
			{
				S4GameManager.state = S4GameManager.State.Playing;
			}
		}

		else if ( S4GameManager.state == S4GameManager.State.Playing )
		{
			if ( alive )
			{
				if ( Input.GetMouseButtonDown(0))
				{



					// Slow or falling, velocity is replaced by 7.5 up; rising at 4.3 or more, 4 is
					// added, so 5 becomes 9.
					if ( rigidbody2D.velocity.y < 4.3f )
					{
						rigidbody2D.velocity = new Vector2 (0f, 7.5f); 
					}
					else 
					{
						rigidbody2D.velocity += new Vector2 (0f, 4f); 
					}
				
				}
				else
				{
					// The push weakens as the fall speeds up: with force 600 it is 900 above -3,
					// 420 down to -5.2, 60 down to -8, and none below.
					if ( rigidbody2D.velocity.y > -3f )
					{
						rigidbody2D.AddForce(new Vector2(0f,-1.5f * force));
					}

					else if ( rigidbody2D.velocity.y > -5.2 )
					{
						rigidbody2D.AddForce(new Vector2(0f, -0.7f * force));
					}
					else if ( rigidbody2D.velocity.y > -8f )
					{
						rigidbody2D.AddForce(new Vector2(0f, -0.1f * force));
					}
				
				}


			}

			Debug.Log(rigidbody2D.velocity.y);
			Debug.Log(rigidbody2D.velocity.x);

		}

	}

	void FixedUpdate()
	{
		if ( !alive )
		{
			rigidbody2D.gravityScale = 1.2f;
		}
	}




	void Die()
	{
		// Guard so game over, sound and UI run once even if both the fall check and the trigger
		// call Die.
		if ( alive )
		{
			S4GameManager.instant.GameOver();
			S4SoundManager.instant.PlayDieSound();
			alive = false;
			S4GameUI.instant.HidePauseButton();
			AnimationDie();
		}
	}

	// Animation When Die
	void AnimationDie()
	{
		transform.Rotate(new Vector3(0f,0f,65f));
	}
}
