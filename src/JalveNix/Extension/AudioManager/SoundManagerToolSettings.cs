using System.Collections.Generic;
using UnityEngine;

namespace JalveNix.Extension.AudioManager
{
    /// <summary>
    /// The asset listing every sound that the SoundManager can play.
    /// </summary>
    public class SoundManagerToolSettings : ScriptableObject
    {
        [SerializeField] List<SoundData> m_soundDatas = new List<SoundData>();

        public List<SoundData> SoundDatas => m_soundDatas;
    }
}
