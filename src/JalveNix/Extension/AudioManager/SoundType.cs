namespace JalveNix.Extension.AudioManager
{
    /// <summary>
    /// The kinds of sound, each with its own mixer.
    /// </summary>
    public enum SoundType
    {
        Music,
        Effect
    }
}
