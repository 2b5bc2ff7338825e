/*
 * Logs completion and loads the next scene by build index, for example from 2 to 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class atLevelComplete : MonoBehaviour
{
    void AtCompletion()
    {
        Debug.Log("Game Finished ");

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
