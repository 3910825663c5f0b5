using System;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>A sound class of the SfxFactory: it gives the AudioClip to play.</summary>
    [Serializable]
    public class Sound
    {
        protected virtual AudioClip GetClip()
        {
            return null;
        }

        public AudioClip clip
        {
            get { return GetClip(); }
        }
    }
}
