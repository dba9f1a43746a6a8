// Stand-in for UnityEngine.Audio.AudioMixerGroup: a mixer channel that an AudioSource plays through.
namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }
}
