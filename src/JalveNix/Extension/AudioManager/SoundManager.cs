using System.Collections.Generic;
using UnityEngine;

namespace JalveNix.Extension.AudioManager
{
    /// <summary>
    /// Plays the sounds of a SoundManagerToolSettings asset by ID, each through an AudioSource of its
    /// own, routed to the entry's mixer group, on an object that survives scene loads.
    /// </summary>
    public static class SoundManager
    {
        private static SoundManagerToolSettings _settings;
        private static GameObject _host;
        private static readonly Dictionary<string, AudioSource> _sources = new Dictionary<string, AudioSource>();

        public static void Initialize(SoundManagerToolSettings settings)
        {
            _settings = settings;
            _sources.Clear();
            _host = new GameObject("SoundManager");
            Object.DontDestroyOnLoad(_host);
        }

        /// <summary>
        /// A negative volume leaves the source's volume as it is. An ID that no entry has plays
        /// nothing.
        /// </summary>
        public static void PlaySound(string id, bool loop = false, float volume = -1f)
        {
            SoundData data = _settings == null ? null : _settings.SoundDatas.Find(entry => entry.ID == id);
            if (data == null)
            {
                Debug.LogWarning($"SoundManager: no sound with the ID {id}");
                return;
            }

            if (!_sources.TryGetValue(id, out AudioSource source))
            {
                source = _host.AddComponent<AudioSource>();
                source.clip = data.Clip;
                source.outputAudioMixerGroup = data.Mixer;
                _sources[id] = source;
            }

            source.loop = loop;
            if (volume >= 0f)
            {
                source.volume = volume;
            }

            source.Play();
        }
    }
}
