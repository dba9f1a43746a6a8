/*
 * A shared state integer that PlayerAttack sets and PlayerInput reads to gate input.
 */
using UnityEngine;

public class InputStatus : MonoBehaviour
{
    [TooltipAttribute("\n0 = Noamal        State \n1 = Now Strike    State \n2 = Clear             State")] [SerializeField] public int state;
 
}
