// Stand-in for the outside car physics script: a small working replacement that pushes its body
// along x by its input times its acceleration each physics step.
using UnityEngine;

public class CarController2D : MonoBehaviour
{
    public float Acceleration = 10f;
    public float DamperStiffness;
    public float Chassis;
    public float inputController;

    void FixedUpdate()
    {
        rigidbody2D.AddForce(new Vector2(inputController * Acceleration, 0));
    }
}
