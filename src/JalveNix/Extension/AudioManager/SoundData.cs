/*
 * Serializable sound entry binding a string ID to a clip and a mixer group. The type is not
 * serialized and is assigned at runtime through SetType.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

namespace JalveNix.Extension.AudioManager
{
    [Serializable]
    public class SoundData
    {
        [Header("Base Properties")]
        [SerializeField] string m_ID = "";
        [SerializeField] AudioClip m_clip;
        [SerializeField] AudioMixerGroup m_mixer;

        /// <summary>
        /// Not serialized, so it keeps the enum default until SetType is called after loading.
        /// </summary>
        SoundType m_type;

        public string ID => m_ID;
        public AudioClip Clip => m_clip;
        public SoundType Type => m_type;
        public AudioMixerGroup Mixer => m_mixer;

        public SoundData() { }

        /// <summary>
        /// Lets code build entries directly instead of through the inspector; the type still has to
        /// be set separately.
        /// </summary>
        public SoundData(string ID, AudioClip clip, AudioMixerGroup mixer)
        {
            m_ID = ID;
            m_clip = clip;
            m_mixer = mixer;
        }

        public void SetType(SoundType type)
        {
            m_type = type;
        }
    }
}
