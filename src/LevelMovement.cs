/*
 * Pushes the body forward on z each physics step, 10 per 0.02 s step.
 */
using UnityEngine;

public class LevelMovement : MonoBehaviour
{
    public Rigidbody rb;
    void FixedUpdate()
    {
        rb.AddForce(0, 0, 500 * Time.deltaTime);
    }
}
