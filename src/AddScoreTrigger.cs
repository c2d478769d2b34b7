/*
 * Awards one point when a collider on the "Player" layer crosses a short line to this object's
 * left, and sets the animator's "kick" flag. Further points are blocked until half a second passes
 * or either ground controller raises reSetBallActive, which also returns the object to its
 * starting spot.
 */
using UnityEngine;

public class AddScoreTrigger : MonoBehaviour {

    public bool isAdded = false;

    /// <summary>
    /// Local position captured in Start; SetActive restores it.
    /// </summary>
    Vector3 fistpos = new Vector3();

	[SerializeField]
	private Animator ami;

	void Start () {
		fistpos = transform.localPosition;
	}
	
	void Update () {
		// The line runs one world unit to the left, and the mask keeps only "Player" colliders. It
		// is tested every frame, so isAdded stops repeat scoring while contact lasts.
		hitPocoyo = Physics2D.Linecast(transform.position, transform.position + Vector3.left, 1 << LayerMask.NameToLayer("Player"));
        if(hitPocoyo)
        {
            OnTriggerEnter2D_();
        }
	}
    public bool hitPocoyo;
    void OnEnable()
    {
        GroundController2.reSetBallActive += SetActive;
        GroundController.reSetBallActive += SetActive;
    }

    void OnDisable()
    {
        GroundController2.reSetBallActive -= SetActive;
        GroundController.reSetBallActive -= SetActive;
    }

	void OnTriggerEnter2D_(){
		if(isAdded) return;
		isAdded = true; //tranh ho tu them diem
        Debug.Log("Addscore");
        GameManager.instant.AddPoint(1);
		ami.SetBool("kick",true);
        // After 0.5 s isAdded clears, so a player still touching the line scores again.
        Invoke("InvokeMethodReactive", 0.5f);
	}
	
    void InvokeMethodReactive()
    {
        isAdded = false;
    }

	public void SetActive(){
        isAdded = false;
        ami.SetBool("kick", false); 
		transform.localPosition = fistpos;
	}
}
