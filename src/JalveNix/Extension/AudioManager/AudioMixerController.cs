/*
 * Serializable inspector entry pairing a name and a SoundType with an AudioMixer, and setting that
 * mixer's exposed master volume parameter.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

namespace JalveNix.Extension.AudioManager
{
    [Serializable]
    public class AudioMixerController
    {
        public const string FLOAT_MASTER_VOLUME = "MasterVolume";

        public string Name => m_name;
        public SoundType Type => m_type;
        public AudioMixer Mixer => m_mixer;

        [SerializeField] string m_name = "";
        [SerializeField] SoundType m_type;
        [SerializeField] AudioMixer m_mixer;

        public void SetMasterVolume(float value)
        {
            // SetFloat only affects a parameter exposed under this exact name; its success result
            // is ignored here.
            m_mixer.SetFloat(FLOAT_MASTER_VOLUME, value);
        }
    }
}
