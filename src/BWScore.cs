using UnityEngine;

/// <summary>
/// Shows a score with its digits, leftmost first; the digits the score doesn't need are hidden.
/// </summary>
public class BWScore : MonoBehaviour {
    [SerializeField]
    private BWNum[] digits;

    public void SetScore(int score) {
        int length = score.ToString().Length;
        for (int i = 0; i < digits.Length; i++) {
            digits[i].gameObject.SetActive(i < length);
            if (i < length) {
                digits[i].SetNum(score, i);
            }
        }
    }
}
