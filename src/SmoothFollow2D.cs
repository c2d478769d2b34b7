using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public virtual void Start()
    {
        // Caches the transform; Update relies on Start having run first.
        thisTransform = transform;
    }

    public virtual void Update()
    {
        targetPosition = target.position;
        // Spin direction flips at x = 5; with the default rotateSpeed of -60, a target right of 5
        // gives +60 degrees per second about z.
        if (targetPosition.x > 5)
            thisTransform.Rotate(0, 0, -rotateSpeed * Time.deltaTime);
        else
            thisTransform.Rotate(0, 0, rotateSpeed * Time.deltaTime);
        // Copied directly each frame, without interpolation.
        thisTransform.position = targetPosition;
        count += speed * Time.deltaTime;
        var sin = Mathf.Sin(count);
        // Scale swings uniformly between 7.1 and 9.1, faster as speed grows.
        thisTransform.localScale = new Vector3(8.1f, 8.1f, 8.1f) + new Vector3(sin, sin, sin);
    }

    public virtual void Main()
    {
    }

    public Transform target;

    public float smoothTime = 0.3f;

    private Transform thisTransform;

    private Vector2 velocity;

    public float speed;

    public float count;

    public float rotateSpeed = -60;

    public Vector3 targetPosition;
}
