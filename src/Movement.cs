/*
 * Steers the player sideways with a and d, and restarts the current scene two seconds after it
 * drops below height 0.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movement : MonoBehaviour
{
    public Rigidbody rb;
    public float force = 2000f;
    public float lrmove = 500f;
    public TextUpdate tupdate;

    private void FixedUpdate()
    {
        if(Input.GetKey("d"))
        {
            // VelocityChange ignores mass: at a 0.02 s step, 500 × 0.02 adds 10 to the x velocity.
            rb.AddForce(lrmove * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }

        if (Input.GetKey("a"))
        {
            rb.AddForce(-lrmove * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }

        if(rb.position.y < 0.5)
        {
            tupdate.enabled = false;
            Invoke("Restart", 2f);
        }
    }

    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
