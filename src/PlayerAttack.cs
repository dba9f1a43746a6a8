/*
 * Performs one strike: a random whoosh sound, the strike animation, a box overlap test in front of
 * the player, then an input lock. Setting the shared status to 1 stops PlayerInput from reading
 * keys until ResetState sets it back to 0 after 0.4 s.
 */
using System.Collections.Generic;
using QuadaNex.Useful;
using UnityEngine;
using JalveNix.Extension.AudioManager;

public class PlayerAttack : MonoBehaviour
{
    [SerializeField] private InputStatus status;
    [SerializeField] private Animation_Player anima;
    public LayerMask sheepLayer;

    private List<string> _whoosh = new List<string>();

    private void Awake()
    {
        // PlayRandomWhoosh picks from these six IDs on each strike.
        _whoosh = new List<string>
        {
            SoundDataIDStatic.WOOSH01,
            SoundDataIDStatic.WOOSH02,
            SoundDataIDStatic.WOOSH03,
            SoundDataIDStatic.WOOSH06,
            SoundDataIDStatic.WOOSH07,
            SoundDataIDStatic.WOOSH08
        };
    }

    public void Strike()
    {
        PlayRandomWhoosh();
        
        anima.Strike();
        SetHit();
        status.state = 1;
        Invoke("ResetState", 0.4f);
    }

    void SetHit()
    {
        // The box is a 2x2x2 cube centred one unit ahead of the player's facing and one unit up.
        Collider[] hits = Physics.OverlapBox(transform.position + transform.forward + Vector3.up, Vector3.one, Quaternion.identity, sheepLayer);

        if (hits.Length != 0)
        {
            // Only the first collider returned is handled, so one strike affects at most one
            // object, and a Sheep component is checked before a RestartBell.
            Collider hit = hits[0];
            Debug.Log(hit.gameObject);
            if (hit.gameObject.TryGetComponent(out Sheep sheep))
            {
                sheep.Strike(WeaponType.SquareRoot);
            }
            else if (hit.gameObject.TryGetComponent(out RestartBell restartBell))
            {
                restartBell.Strike();
            }
        }
    }

    private void PlayRandomWhoosh()
    {
        SoundManager.PlaySound(UtilsClass.PickRandomInList(_whoosh));
    }

    void ResetState()
    {
        status.state = 0;
    }
}
