/*
 * Each frame while the shared status is 0, turns WASD into a direction code for PlayerMove and
 * starts a strike on Space.
 */
using UnityEngine;

public class PlayerInput : MonoBehaviour
{
    [SerializeField] private InputStatus _status;
    [SerializeField] private PlayerMove _move;
    [SerializeField] private PlayerAttack _attack;

    public int _vect;
    int vertical;
    int horizontal;

    void Update()
    {
        if (_status.state == 0)
        {
            _vect = SetVect();
            _move.Move(_vect);

            if (Input.GetKeyDown(KeyCode.Space))
            {
                _attack.Strike();
            }
        }
    }

    /// <summary>
    /// Vertical gives 0, 1 for W or 2 for S, and horizontal gives 0, 10 for D or 20 for A; opposite
    /// keys cancel to 0. The sum is the code, so W plus A gives 1 + 20 = 21.
    /// </summary>
    int SetVect()
    {
        if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.S))
        {
            vertical = 0;
        }
        else if (Input.GetKey(KeyCode.S))
        {
            vertical = 2;
        }
        else if (Input.GetKey(KeyCode.W))
        {
            vertical = 1;
        }
        else
        {
            vertical = 0;
        }


        if (Input.GetKey(KeyCode.D) && Input.GetKey(KeyCode.A))
        {
            horizontal = 0;
        }
        else if (Input.GetKey(KeyCode.A))
        {
            horizontal = 20;
        }
        else if (Input.GetKey(KeyCode.D))
        {
            horizontal = 10;
        }
        else
        {
            horizontal = 0;
        }

        return vertical + horizontal;
    }
}
