/*
 * On hitting an obstacle, stops the score and steering, then reloads the current scene after two
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Collsion : MonoBehaviour
{
    public Movement Move;
    public TextUpdate tupdate;

    void OnCollisionEnter(Collision CollsionInfo)
    {
        // Only colliders tagged Obstacles end the run.
        if(CollsionInfo.collider.tag == "Obstacles")
        {
            tupdate.enabled = false;
            Move.enabled = false;
            Invoke("Restart", 2f);
        }
    }

    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
