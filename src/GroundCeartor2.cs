/*
 * Works like GroundCeartor for GroundController2 pieces. Each request places a random piece 53
 * units right of the camera, with local y at -4.65.
 */
using UnityEngine;

public class GroundCeartor2 : MonoBehaviour
{
    [SerializeField]
    GroundController2[] groundsource;

    int currentID = -1;

    void Start()
    {
	
    }

    void Update()
    {
	
    }

    void OnEnable()
    {
        GroundController2.callMakeGround += CreateHandle;
    }

    void OnDisable()
    {
        GroundController2.callMakeGround -= CreateHandle;
    }

    void CreateHandle(GameObject sender)
    {
        if (groundsource.Length > 0)
        {
            int index = GetRandomIndex();

            GroundController2 newGround = groundsource[index];
            // Only x is overwritten next, so the local y of -4.65 and the z of 0 remain.
            newGround.transform.localPosition = new Vector3(81f, -4.65f, 0f);
            newGround.transform.position = new Vector3(FollowCamera.instant.transform.position.x + 53f, newGround.transform.position.y, newGround.transform.position.z);
            newGround.transform.localScale = Vector3.one;
            newGround.SetActive();
        }
    }

    int GetRandomIndex()
    {
        // Below score 4 the choice is limited to indices 0 to 5, and repeating the last index
        // triggers a redraw.
        int index = Random.Range(0, groundsource.Length);
        if (GameManager.instant.score < 4)
        {
            index = Random.Range(0, 6);
        }

        if (index == currentID)
            return GetRandomIndex();
        currentID = index;
        return index;
    }

}
