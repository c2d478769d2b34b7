/*
 * Drives a player that flips gravity instead of jumping. A mouse press while grounded only sets a
 * flag in Update; the next FixedUpdate plays the sound, negates the rigidbody's gravity scale and
 * mirrors the sprite vertically. Grounding is tested each frame by linecasts to two check points
 * on the Ground layer, and leaving the vertical band from -9 to 10 ends the game. A coroutine
 * started in Start moves the follow camera every updateCameraTime seconds.
 */
using UnityEngine;
using System.Collections;

public class GMCharacterController2 : MonoBehaviour
{

    [SerializeField]
    Vector3 startPosition;

    [SerializeField]
    bool grounded;

    [SerializeField]
    Transform groundCheck1, groundCheck2;

    [SerializeField]
    AudioSource jumpSound;

    bool jump = false;
	public float gravity = 0.8f;

    [SerializeField]
    float force = 600f;

    float updateCameraTime = 1f;

    void Start()
    {
        rigidbody2D.gravityScale = gravity;
        StartCoroutine(UpdateCamera());
    }

    IEnumerator UpdateCamera()
    {
        while (true)
        {
            yield return new WaitForSeconds(updateCameraTime);
            FollowCamera.instant.UpdatePositon(transform, 4f, updateCameraTime);
        }
    }

    void Update()
    {
        if (GameManager.state != GameManager.State.Playing)
            return;

        grounded = Physics2D.Linecast(transform.position, groundCheck1.position, 1 << LayerMask.NameToLayer("Ground"))
                   || Physics2D.Linecast(transform.position, groundCheck2.position, 1 << LayerMask.NameToLayer("Ground"));

        if (Input.GetMouseButtonDown(0) && grounded)
        {
            jump = true;
        }

        if (transform.localPosition.y < -9f || transform.localPosition.y > 10f)
        {
            Die();
        }

    }

    void FixedUpdate()
    {

        if (jump)
        {
           jumpSound.PlayOneShot(jumpSound.clip);
           jump = false;
		   // Negating keeps the magnitude, so 0.8 becomes -0.8 and returns to 0.8 on the next
		   // flip.
		   rigidbody2D.gravityScale = -1f*rigidbody2D.gravityScale;
           transform.localScale = new Vector3(transform.localScale.x, -transform.localScale.y, transform.localScale.z);
        }
    }

    void Die()
    {
        GameManager.instant.GameOver();
        gameObject.SetActive(false);
    }
}
