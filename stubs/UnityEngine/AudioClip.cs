// Stand-in for UnityEngine.AudioClip: a sound known by its name; there are no sound files.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
