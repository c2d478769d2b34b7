/*
 * Places the next ground piece whenever a GroundController raises callMakeGround. A random
 * groundsource entry is moved 37.6 units to the right of the camera, its scale is reset and it is
 * activated. The subscription follows OnEnable and OnDisable.
 */
using UnityEngine;

public class GroundCeartor : MonoBehaviour
{
    [SerializeField]
    GroundController[] groundsource;

    int currentID = -1;

    void Start()
    {
	
    }

    void Update()
    {
	
    }

    void OnEnable()
    {
        GroundController.callMakeGround += CreateHandle;
    }

    void OnDisable()
    {
        GroundController.callMakeGround -= CreateHandle;
    }

    void CreateHandle(GameObject sender)
    {
        if (groundsource.Length > 0)
        {
            int index = GetRandomIndex();

            // A null slot is logged and another piece is drawn in its place.
            if(groundsource[index] == null)
            {
                Debug.LogWarning(index+"is null");
                CreateHandle(sender);
                return;
            }
            GroundController newGround = groundsource[index];
            // The local position fixes y and z relative to the parent, and the next line replaces
            // only the world x.
            newGround.transform.localPosition = new Vector3(58f, 0, 0);
            newGround.transform.position = new Vector3(FollowCamera.instant.transform.position.x + 37.6f, newGround.transform.position.y, newGround.transform.position.z);
            newGround.transform.localScale = Vector3.one;

            newGround.SetActive();
        }
    }

    int GetRandomIndex()
    {
        // While the score is below 4, only indices 0 to 5 are drawn. A draw equal to the previous
        // index is drawn again, so one piece never follows itself.
        int index = Random.Range(0, groundsource.Length);
        if (GameManager.instant.score < 4)
        {
            index = Random.Range(0, 6);
        }

        if(index == currentID)
            return GetRandomIndex();
        currentID = index;
        return index;
    }

}
