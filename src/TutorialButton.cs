/*
 * Fades the tutorial CanvasGroup out over about one second after the button is pressed.
 */
using UnityEngine;

public class TutorialButton : MonoBehaviour
{
    [SerializeField] CanvasGroup _Tutorial;
    bool fadeFlag;
    private void Update()
    {
        if (fadeFlag)
        {
            Fade();
        }
    }

    public void OnButton()
    {
        fadeFlag = true;
    }
    void Fade()
    {
        // Alpha drops one unit per second; the flag clears once it goes below zero.
        if (alp >= 0)
        {
            alp -= Time.deltaTime;
        }
        _Tutorial.alpha = alp;
        if (alp < 0)
        {
            fadeFlag = false;
        }
    }
    /// <summary>
    /// Never reset, so a later press finishes right away.
    /// </summary>
    float alp = 1;
}
