/*
 * Records a CharacterState and writes it, cast to int, to the Animator's "state" parameter.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
    public CharacterState state;
    public Animator animatorController;

    private const string PARAM_STATE = "state";

    public void ChangeState(CharacterState newState)
    {
        state = newState;
        animatorController.SetInteger(PARAM_STATE, (int)state);
    }
}
