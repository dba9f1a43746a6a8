/// <summary>
/// A sheep's state, numbered as the animator's "state" integer.
/// </summary>
public enum SheepState
{
    Idle,
    Walk,
    Hit
}
