/*
 * Does the same as GroundController with different numbers, and runs its checks directly in
 * Update. Pieces spawn the next one past 25.7 units and retire past 150 units.
 */
using UnityEngine;

public class GroundController2 : MonoBehaviour
{
    public bool active;

    bool callceated;
    bool callAddedScore;

    [SerializeField]
    bool isStartGround;

    float speed = 7.3f;

    float endPostion = -140f, ceatePostion = -30f, AddScorePositon = -55.27f;

    bool isMove = true;

    public static event ReSetBallActive reSetBallActive;

    public static event MakeGround callMakeGround;

    void Start()
    {
        // The 20 ms global step makes the move 7 × 0.02 = 0.14 units per step, which at 50 steps a
        // second is 7 units/s.
        Time.fixedDeltaTime = 0.02f;
        if (!isStartGround)
        {
            gameObject.SetActive(false);
        }

    }

    void Update()
    {
        if (!active)
            return;

        // While the state is not Playing, isMove stays false and FixedUpdate leaves the piece
        // still.
        if (GameManager.state != GameManager.State.Playing)
        {
            isMove = false;
            return;
        }
        if (!isMove)
        {
            isMove = true;
        }


        // One spawn request per activation, once the piece is more than 25.7 units from the camera
        // and to its left.
        if (!callceated)
        {
            if (Vector3.Distance(transform.position, FollowCamera.instant.transform.position) > 25.7f)
            {
                if (transform.position.x < FollowCamera.instant.transform.position.x)
                    CallMakeGround();
            }
        }

        // Retiring at 150 units keeps a passed piece active much longer than GroundController's 90
        // units.
        if (Vector3.Distance(transform.position, FollowCamera.instant.transform.position) > 150f)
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
            transform.position = Vector3.Lerp(transform.position, transform.position - Vector3.right * 7f, Time.fixedDeltaTime);


    }



    void CallMakeGround()
    {

        // callceated is set only if a creator is listening; otherwise the check repeats each
        // frame.
        if (callMakeGround != null && !callceated)
        {
            callceated = true;
            callMakeGround(gameObject);
        }
    }

    void CallDestroy()
    {
        active = false;
        Debug.Log(Vector3.Distance(transform.position, FollowCamera.instant.transform.position));
        gameObject.SetActive(false);
        if (isStartGround)
            Destroy(gameObject);
    }



    /// <summary>
    /// gameObject is activated before active is set, so Update and FixedUpdate resume on the next
    /// frame.
    /// </summary>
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
