/*
 * Shows one digit by activating only the sprite object whose array position equals the digit and
 * hiding all others.
 */
using UnityEngine;

public class BWNum : MonoBehaviour {
    [SerializeField]
    private SpriteRenderer[] characters;
    [SerializeField]
    public int valueOfnum;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
    }

    public void SetNum(int num) {
        valueOfnum = num;
        for (int i = 0; i < characters.Length; i++) {
            // A num outside 0 to Length-1 matches no index, so every sprite is hidden.
            if (i == num) {
                characters[i].gameObject.SetActive(true);
            } else {
                characters[i].gameObject.SetActive(false);
            }
        }
    }

    public void SetNum(int score, int index) {
        // Takes one decimal digit of score, e.g. score 472 with index 1 gives 7.
        char c = score.ToString()[index];
        SetNum(int.Parse(c.ToString()));
    }
}
