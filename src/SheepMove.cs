/*
 * Wandering movement for a sheep, run as a state machine in FixedUpdate. Set picks a random point
 * 2–9 units away and accepts it only inside the ±limit_x/±limit_z box. Look advances to Move one
 * tick later. Move walks the sheep there. Wait idles 2–5 s and then returns to Set.
 */
using System.Collections;
using UnityEngine;

public class SheepMove : MonoBehaviour
{
    [SerializeField]
    private float rotateSpeed = 90;
    [SerializeField]
    private float MoveSpeed = 5;
    [SerializeField]
    private float limit_x = 30;
    [SerializeField]
    private float limit_z = 20;
    private Vector3 pos;
    private Vector3 startPos;
    private float angle;
    private float angleDifferance;

    public Sheep sheep;

    private enum State
    {
        Set,
        Look,
        Move,
        Wait
    }

    /// <summary>
    /// Defaults to Set, the enum's first value, so wandering begins on the first physics tick.
    /// </summary>
    State state;

    private void FixedUpdate()
    {
        switch (state)
        {
            case State.Set:
                // If the point falls outside the box, the state stays Set and a new point is drawn
                // on the next tick. The sheep still turns toward the rejected point.
                pos = SetNextPosition();
                angle = (transform.forward = (pos - transform.position).normalized).z;
                angleDifferance = angle - transform.forward.y;
                // The start point anchors both the walk direction and the arrival test in
                // SheepMoving.
                startPos = this.transform.position;
                break;
            case State.Look:
                state = State.Move;
                break;
            case State.Move:
                sheep.ChangeState(SheepState.Walk);
                SheepMoving(pos);
                break;
            case State.Wait:
                break;
        }
    }
    Vector3 SetNextPosition()
    {
        var randomDegrees = Random.Range(0, 360);
        var distance = Random.Range(2, 10);
        // Rotates the current heading by a random yaw of 0–359 degrees and offsets it from the
        // current position.
        Vector3 result = Quaternion.Euler(0, randomDegrees, 0) * transform.rotation * Vector3.forward * distance + transform.position;
        if (result.x < limit_x && -limit_x < result.x && result.z < limit_z && -limit_z < result.z)
        {
            state = State.Look;
        }

        return result;
    }

    void LookChange(Vector3 position, float angle)
    {
        float testAngle;
        testAngle = (transform.forward = (transform.position*2 - transform.position).normalized).z;

        if(angle==testAngle)
        {
            state = State.Move;
            return;
        }
    }

    void SheepMoving(Vector3 nextPosition)
    {
        transform.forward = (nextPosition - startPos).normalized;
        // The step scales with the whole segment length, so every trip takes the same number of
        // ticks. With MoveSpeed 5 and a 0.02 s step, each tick covers 10% of the segment, so it
        // arrives in 10 ticks.
        transform.Translate((nextPosition - startPos).magnitude * Time.fixedDeltaTime * MoveSpeed * Vector3.forward);
        // Once the distance travelled reaches the segment length, the sheep snaps onto the target
        // to remove overshoot. Wait is set before the coroutine starts, so Move does not run
        // again.
        if ((nextPosition - startPos).magnitude <= (this.transform.position - startPos).magnitude)
        {
            this.transform.position = nextPosition;
            state = State.Wait;
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        sheep.ChangeState(SheepState.Idle);
        var waitForSecond = Random.Range(2f, 5f);
        yield return new WaitForSeconds(waitForSecond);
        state = State.Set;
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawRay(transform.position, transform.forward);
    }
}
