/*
 * Scrolls one ground piece left while the game is Playing, then retires it. A piece more than 25.7
 * units left of the camera raises callMakeGround once so a creator places the next piece. Past 90
 * units it is deactivated, and the starting piece is destroyed. SetActive re-arms a reused piece
 * and raises reSetBallActive.
 */
using UnityEngine;

public class GroundController : MonoBehaviour
{
    public bool active;

    bool callceated;
    bool callAddedScore;

    [SerializeField]
    bool isStartGround;

    float speed = 2f;

    float endPostion = -140f, ceatePostion = -30f, AddScorePositon = -55.27f;

    bool isMove = true;

    public static event ReSetBallActive reSetBallActive;

    public static event MakeGround callMakeGround;

    void Start()
    {
        // fixedDeltaTime is global, so this 5 ms step applies to all physics. The Lerp below moves
        // 9.5 × 0.005 = 0.0475 units per step, which at 200 steps a second is 9.5 units/s.
        Time.fixedDeltaTime = 0.005f;
        if (!isStartGround)
        {
            gameObject.SetActive(false);
        }

    }

    void Update()
    {
        if (!active)
            return;

        CallAnyTime();
    }

    void CallAnyTime()
    {
        if (GameManager.state != GameManager.State.Playing)
        {
            // isMove stops FixedUpdate from moving the piece while paused or not playing.
            isMove = false;
            return;
        }
        if (!isMove)
        {
            isMove = true;
        }


        // callceated limits each activation to a single spawn request; SetActive clears it.
        if (!callceated)
        {
            if (Vector3.Distance(transform.position, FollowCamera.instant.transform.position) > 25.7f)
            {
                if (transform.position.x < FollowCamera.instant.transform.position.x)
                    CallMakeGround();
            }
        }

        if (Vector3.Distance(transform.position, FollowCamera.instant.transform.position) > 90f)
        {
            if (transform.position.x < FollowCamera.instant.transform.position.x)
                CallDestroy();
        }
    }

    void FixedUpdate()
    {
        if (!active)
            return;

        if (isMove)
            transform.position = Vector3.Lerp(transform.position, transform.position - Vector3.right * 9.5f, Time.fixedDeltaTime);


    }



    void CallMakeGround()
    {

        // The flag is set only when a listener exists, so with no creator subscribed the request
        // repeats every frame.
        if (callMakeGround != null && !callceated)
        {
            callceated = true;
            callMakeGround(gameObject);
        }
    }

    void CallDestroy()
    {
        active = false;

        gameObject.SetActive(false);
        // Only the starting piece is destroyed; the other pieces stay inactive so a creator can
        // reuse them.
        if (isStartGround)
            Destroy(gameObject);
    }



    public void SetActive()
    {
        gameObject.SetActive(true);
        active = true;
        callceated = false;



        if (reSetBallActive != null)
        {
            reSetBallActive();
        }
    }
}
