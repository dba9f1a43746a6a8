/*
 * Holds two inspector-assigned images and accumulates elapsed seconds in timer each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialHitImage : MonoBehaviour
{
    [SerializeField] Image Befor;
    [SerializeField] Image After;

    float timer;
    bool imageFlag = false;

    private void Update()
    {
        timer += Time.deltaTime;
    }
}
