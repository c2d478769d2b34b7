using UnityEngine;

/// <summary>
/// Moves an object's local position to a target over a duration, after a delay, in game time. A
/// new move on the same object replaces the running one.
/// </summary>
public class sTween : MonoBehaviour {
    Vector3 from, to;
    float duration, delay, elapsed;
    bool moving;

    public static void moveTo(GameObject target, float duration, float delay, Vector3 to) {
        sTween tween = target.GetComponent<sTween>();
        if (tween == null) {
            tween = target.AddComponent<sTween>();
        }
        tween.from = target.transform.localPosition;
        tween.to = to;
        tween.duration = duration;
        tween.delay = delay;
        tween.elapsed = 0;
        tween.moving = true;
    }

    void Update() {
        if (!moving) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) {
            from = transform.localPosition;
            return;
        }
        float t = duration > 0 ? (elapsed - delay) / duration : 1;
        transform.localPosition = Vector3.Lerp(from, to, t);
        if (t >= 1) moving = false;
    }
}
