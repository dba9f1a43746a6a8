using UnityEngine;
using JalveNix.Extension.AudioManager;

/// <summary>
/// Pressing A plays the ambient track by its raw id, non-looping, with -1 as the third argument.
/// </summary>
public class SoundManagerDemo : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            SoundManager.PlaySound("AmbientMusic", false, -1f);
        }
    }
}
