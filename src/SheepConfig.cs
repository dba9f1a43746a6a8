using System;

/// <summary>
/// One sheep of a puzzle: the value it starts with.
/// </summary>
[Serializable]
public class SheepConfig
{
    public int startValue;
}
