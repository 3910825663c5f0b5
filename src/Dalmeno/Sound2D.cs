using System;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// One playing instance of a Sound, on an AudioSource of the Jukebox. A music's volume also
    /// follows its fade (0..1), which Jukebox.Update moves to fadeTarget in fadeLeft frames.
    /// </summary>
    [Serializable]
    public class Sound2D
    {
        public int id;
        public AudioClip clip;
        public bool isMusic;
        public AudioSource source;
        internal float fade = 1;
        internal float fadeTarget = 1;
        internal int fadeLeft;
        internal bool destroyAtSilence;

        public Sound2D(int id, Sound sound, bool isMusic)
        {
            this.id = id;
            this.clip = sound.clip;
            this.isMusic = isMusic;
        }

        public bool isPlaying
        {
            get { return source != null && source.isPlaying; }
        }

        public void Play(bool loop)
        {
            Jukebox.getinstance().Attach(this);
            source.loop = loop;
            source.Play();
        }

        public void Stop()
        {
            if (source != null)
                source.Stop();
        }
    }
}
