/*
 * Drives the player while GameManager.state is Playing. Each frame it probes the ground along
 * three lines, keeps the animator's "jumping" flag in step with the result, and stores a grounded
 * mouse press as a jump for the next physics step. A coroutine started in Start moves the camera
 * every second. Dropping below local y -9 ends the game and hides the object.
 */
using UnityEngine;
using System.Collections;

public class GMCharacterController : MonoBehaviour {

    [SerializeField]
    private Animator myAnimator;
    [SerializeField]
    private Vector3 startPosition;

    [SerializeField]
    private bool grounded;
    [SerializeField]
    private Transform groundCheck1;
    [SerializeField]
    private Transform groundCheck2;
    [SerializeField]
    private Transform groundCheck3;
    [SerializeField]
    private AudioSource jumpSound;

    private bool jump;

    [SerializeField]
    private float force = 600;

	private float updateCameraTime = 1f;

	void Start()
	{
		StartCoroutine (UpdateCamera ());
    }
    IEnumerator UpdateCamera ()
	{
		while(true)
		{
			// Each camera move lasts updateCameraTime, the same as the wait, so the moves follow
			// one another.
			yield return new WaitForSeconds (updateCameraTime);
			FollowCamera.instant.UpdatePositon (transform,8.47f,updateCameraTime);
		}
	}

    // Update is called once per frame
    void Update()
    {
        // Ground checks, input and the fall test all stop outside Playing, but FixedUpdate still
        // applies a jump already pending.
        if (GameManager.state != GameManager.State.Playing) return;
        // The player is grounded if a line from the body to any of the three check points hits the
        // "Ground" layer.
        grounded = Physics2D.Linecast(transform.position, groundCheck1.position, 1 << LayerMask.NameToLayer("Ground")) ||
            Physics2D.Linecast(transform.position, groundCheck2.position, 1 << LayerMask.NameToLayer("Ground")) ||
            Physics2D.Linecast(transform.position, groundCheck3.position, 1 << LayerMask.NameToLayer("Ground"));

        if (grounded)
        {
            if (myAnimator.GetBool("jumping"))
            {
                myAnimator.SetBool("jumping", false);
            }
        }
        else
        {
            if (!myAnimator.GetBool("jumping"))
            {
                myAnimator.SetBool("jumping", true);
            }
        }
        
        // The press is read here and kept in jump because FixedUpdate may not run on the frame of
        // the click.
        if (Input.GetMouseButtonDown(0))
        {
            if (grounded)
            {
                jump = true;
            }

        }

        if (transform.localPosition.y < -9)
        {
            Die();
        }
    }
    //Jump
    void FixedUpdate()
    {
        if (jump)
        {
            jumpSound.PlayOneShot(jumpSound.clip);
            // The whole upward force (600 by default) is applied in a single physics step.
            rigidbody2D.AddForce(new Vector2(0, force));
            jump = false;
        }
    }

    void Die()
    {
        GameManager.instant.GameOver();
        gameObject.SetActive(false);
    }
}
