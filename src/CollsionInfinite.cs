/*
 * On hitting an obstacle, stops the score and steering, then loads InfiniteMenu after two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollsionInfinite : MonoBehaviour
{
    public MovementIn Move;
    public TextUpdate tupdate;

    void OnCollisionEnter(Collision CollsionInfo)
    {
        if(CollsionInfo.collider.tag == "Obstacles")
        {
            tupdate.enabled = false;
            Move.enabled = false;
            // Invoke finds Restart by name, so renaming either one breaks it.
            Invoke("Restart", 2f);
        }
    }

    void Restart()
    {
        SceneManager.LoadScene("InfiniteMenu");
    }
}
