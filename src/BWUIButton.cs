/*
 * Gives a clickable object a steady scale pulse. On mouse down it sends a named message to a
 * controller object, shrinking and restoring the object while repeat clicks are ignored.
 */
using UnityEngine;
using System.Collections;
using System;

public class BWUIButton : MonoBehaviour
{
	[SerializeField]
	private GameObject controller;
	[SerializeField]
	private String methodeInvoke;

	private bool clicked = false;
	[SerializeField]
	private bool changeScaleWhenClick = true;

	Vector3 scale=Vector3.one;
	bool flagScale = true;

	void Start(){
		scale = transform.localScale;
	}

    void Update()
    {
		if (flagScale)
		    transform.localScale += scale * 0.12f * Time.deltaTime;
		else
			transform.localScale -= scale * 0.12f * Time.deltaTime;
        // The upper bound is the starting scale itself, since scale*0 adds nothing. The lower
        // bound is 92% of it. At 12% of scale per second, one 8% swing takes about 0.67 s.
        if (transform.localScale.magnitude > (scale+scale*0).magnitude)
        {
            flagScale = false;
        }
        if (transform.localScale.magnitude < (scale-scale*0.08f).magnitude)
        {
            flagScale = true;
        }
    }

	void OnMouseDown ()
	{
        Debug.Log("Click " + gameObject.name);
		if (clicked) return;
		clicked = true;
		if (changeScaleWhenClick)
			StartCoroutine (WhiteClick ());

		if (controller != null) {
			if (methodeInvoke != null) {
				controller.SendMessage (methodeInvoke);
			}
		}
		// Without the coroutine nothing else clears clicked, so it is reset here.
		if (!changeScaleWhenClick) 
			clicked = false;

	}
	IEnumerator WhiteClick ()
	{
		// Shrinks to scale/1.15, about 87%, for 0.1 s. Update's pulse keeps running meanwhile.
		transform.localScale = scale/1.15f;
		yield return new WaitForSeconds (0.1f);
		transform.localScale = scale;
		clicked = false;
	}

}
