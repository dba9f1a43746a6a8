/*
 * Drives the bell's Animator "state" from RestartBellState and plays the bell sound.
 */
using UnityEngine;
using JalveNix.Extension.AudioManager;

public class RestartBell : MonoBehaviour
{
    [SerializeField] private Animator _animator;

    private const string PARAM_STATE = "state";

    [SerializeField] private SheepGenerator _sheepGenerator;

    public void ChangeState(RestartBellState state)
    {
        _animator.SetInteger(PARAM_STATE, (int)state);
    }
    
    public void PlayRingingSound()
    {
        SoundManager.PlaySound(SoundDataIDStatic.RESTART_BELL_HIT);
    }

    /// <summary>
    /// Plays the hit, shows the Strike state and rebuilds the current stage; SheepGenerator.Restart
    /// returns the bell to Idle 0.5 s later.
    /// </summary>
    public void Strike()
    {
        SoundManager.PlaySound(SoundDataIDStatic.RESTART_BELL_HIT);
        ChangeState(RestartBellState.Strike);
        _sheepGenerator.Restart();
    }
}
