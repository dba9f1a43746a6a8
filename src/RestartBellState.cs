/// <summary>
/// The bell's state, numbered as its animator's "state" integer.
/// </summary>
public enum RestartBellState
{
    Idle,
    Strike,
    Ringing
}
