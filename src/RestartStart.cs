/*
 * Loads scenes by build index: 0 for RestartG and GotoMain, 1 for StartG, and 5 for StartInfinite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartStart : MonoBehaviour
{
    public void RestartG()
    {
        SceneManager.LoadScene(0);
    }

    public void StartG()
    {
        SceneManager.LoadScene(1);
    }

    public void StartInfinite()
    {
        SceneManager.LoadScene(5);
    }

    public void GotoMain()
    {
        SceneManager.LoadScene(0);
    }
}
