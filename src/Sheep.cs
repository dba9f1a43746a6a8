/*
 * Sheep behaviour holding a numeric value shown as floored text. It plays a random idle sound
 * every 15–49 seconds. A strike may replace the value by its square root, plays a hurt sound,
 * switches the animator to Hit, raises the shared struck event and spawns star particles.
 * SheepMove drives the Walk and Idle states through ChangeState.
 */
using System.Collections;
using System.Collections.Generic;
using QuadaNex.Useful;
using JalveNix.Extension.AudioManager;
using TMPro;
using UnityEngine;

public class Sheep : MonoBehaviour
{
    [SerializeField] private GameplayChannel _gameplayChannel;
    private float _value = 0;

    public float value
    {
        get => _value;
        set
        {
            _value = value;
            // Only the display is floored; the stored float keeps its fraction, e.g. 3.16 shows
            // "3".
            _textValue.text = Mathf.FloorToInt(value).ToString();
        }
    }

    [SerializeField] GameObject _starParticles;
    [SerializeField] GameObject _heartParticles;
    [SerializeField] private Transform _particlesContainer;
    public TextMeshProUGUI _textValue;
    private List<string> _idleSounds = new List<string>();
    private List<string> _hurtSounds = new List<string>();
    private void Awake()
    {
        _idleSounds = new List<string>
        {
            SoundDataIDStatic.SHEEP_IDLE01,
            SoundDataIDStatic.SHEEP_IDLE02,
            SoundDataIDStatic.SHEEP_IDLE03,
            SoundDataIDStatic.SHEEP_IDLE04,
        };
        _hurtSounds = new List<string>
        {
            SoundDataIDStatic.SHEEP_HURT01,
            SoundDataIDStatic.SHEEP_HURT02,
            SoundDataIDStatic.SHEEP_HURT03,
            SoundDataIDStatic.SHEEP_HURT04,
        };
    }

    private void PlayRandomIdle()
    {
        SoundManager.PlaySound(_idleSounds.PickRandomInList());
    }

    private void PlayRandomHurt()
    {
        SoundManager.PlaySound(_hurtSounds.PickRandomInList());
    }

    private void Start()
    {
        // Started by name, so StopCoroutine with the same name can end it.
        StartCoroutine(nameof(IdleSoundBehaviour));
    }

    IEnumerator IdleSoundBehaviour()
    {
        while (true)
        {
            // Integer Range excludes the maximum, giving 15 to 49 seconds.
            var waitForSecond = Random.Range(15, 50);
            yield return new WaitForSeconds(waitForSecond);
            PlayRandomIdle();
        }
    }

    private const string PARAM_STATE = "state";
    public Animator animatorController;
    public SheepState state;

    public void Strike(WeaponType weapon)
    {
        // Only the SquareRoot weapon changes the value. Every weapon still triggers the sound, hit
        // state, event and particles.
        if (weapon == WeaponType.SquareRoot)
        {
            SquareRootValue();
        }

        PlayRandomHurt();

        ChangeState(SheepState.Hit);
        _gameplayChannel.onSheepStruck();
        Instantiate(_starParticles, _particlesContainer);
    }

    void SquareRootValue()
    {
        // Values of 2 or less stay as they are. Example: 16 becomes 4, then 2, and then remains 2.
        if (value > 2)
        {
            value = Mathf.Sqrt(value);
        }
    }

    public void MakeHappy()
    {
        Instantiate(_heartParticles, _particlesContainer);
    }

    public void ChangeState(SheepState newState)
    {
        // This compares the animator's own parameter, so re-requesting the current state does not
        // rewrite it or restart transitions.
        if (animatorController.GetInteger(PARAM_STATE) != (int)newState)
        {
            state = newState;
            animatorController.SetInteger(PARAM_STATE, (int)state);
        }
    }
}
