/*
 * Shows the win text when anything enters this object's trigger.
 */
using UnityEngine;

public class WinS : MonoBehaviour
{
    public GameObject wtext;
    void OnTriggerEnter()
    {
        wtext.SetActive(true);
    }
}
