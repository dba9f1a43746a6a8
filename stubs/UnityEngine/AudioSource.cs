// Stand-in for UnityEngine.AudioSource: Play prints the clip's name, in place of the speakers.
using System;
using UnityEngine.Audio;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public AudioMixerGroup outputAudioMixerGroup;

        public void Play()
        {
            Console.WriteLine(loop ? $"[sound] {clip.name} (loop)" : $"[sound] {clip.name}");
        }
    }
}
