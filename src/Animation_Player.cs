/*
 * Sets the player Animator's integer "state" parameter to 0, 1 or 2 for idle, walk and strike.
 */
using UnityEngine;

public class Animation_Player : MonoBehaviour
{
    [SerializeField] private Animator Player;
    public void Idle()
    {
        Player.SetInteger("state", 0);
    }
    public void Walk()
    {
        Player.SetInteger("state", 1);
    }
    public void Strike()
    {
        Player.SetInteger("state", 2);
    }
}
