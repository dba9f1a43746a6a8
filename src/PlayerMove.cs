/*
 * Moves and turns the player from a two-digit direction code: a tens digit of 1 or 2 picks east or
 * west, a ones digit of 1 or 2 picks north or south, and 0 means idle. Each walking case steps
 * forward at con units per second, snaps the yaw and plays the walk animation.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    public float con = 2f;
    [SerializeField] private Animation_Player _anime;

    public void Move(int vect)
    {
        // Codes not listed here fall through without any change, though PlayerInput never produces
        // them.
        switch (vect)
        {
            //Idle
            case 0:
                _anime.Idle();
                break;
            //북
            case 1:
                // Translate works in local space, so the step follows the facing held before this
                // frame's rotation is set; at con 2 and 60 frames per second that is about 0.033
                // units.
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                // Yaw 0 faces world +Z, and each case adds 45 degrees clockwise as seen from
                // above.
                transform.rotation = Quaternion.Euler(0, 0, 0);
                _anime.Walk();
                break;
            //북동
            case 11:
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                transform.rotation = Quaternion.Euler(0, 45, 0);
                _anime.Walk();
                break;
            //동
            case 10:
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                transform.rotation = Quaternion.Euler(0, 90, 0);
                _anime.Walk();
                break;
            //남동
            case 12:
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                transform.rotation = Quaternion.Euler(0, 135, 0);
                _anime.Walk();
                break;
            //남
            case 2:
                transform.Translate(Vector3.forward * con * Time.deltaTime);

                transform.rotation = Quaternion.Euler(0, 180, 0);
                _anime.Walk();
                break;
            //남서
            case 22:
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                transform.rotation = Quaternion.Euler(0, 225, 0);
                _anime.Walk();
                break;
            //서
            case 20:
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                transform.rotation = Quaternion.Euler(0, 270, 0);
                _anime.Walk();
                break;
            //북서
            case 21:
                transform.Translate(Vector3.forward * con * Time.deltaTime);
                transform.rotation = Quaternion.Euler(0, 315, 0);
                _anime.Walk();
                break;
        }
    }
}
