/// <summary>
/// A character's state, numbered as the animator's "state" integer (0 idle, 1 walk, 2 strike).
/// </summary>
public enum CharacterState
{
    Idle,
    Walk,
    Strike
}
