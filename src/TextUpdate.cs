using UnityEngine;
using UnityEngine.UI;

public class TextUpdate : MonoBehaviour
{
    public Transform player;
    public Text score;
    int intscore;
    // Update is called once per frame
    void Update()
    {
        // Counts frames, so the score grows faster at higher frame rates.
        intscore++;
        score.text = intscore.ToString("0");
    }
}
