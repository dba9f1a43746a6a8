using UnityEngine;
using JalveNix.Extension.AudioManager;

/// <summary>
/// Pressing A plays the ambient track, non-looping, with -1 as the third argument.
/// </summary>
public class SoundManagerDemo : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            SoundManager.PlaySound(SoundDataIDStatic.AMBIENT_MUSIC, false, -1f);
        }
    }
}
