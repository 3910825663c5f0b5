using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// Plays the SfxFactory's sounds, each on an AudioSource of one "Jukebox" GameObject. Effects
    /// and music have their own volume (0..1) and on/off; a music fades in and out over frames.
    /// The game loop calls Update once a frame: it moves the fades, lets go of effects that have
    /// ended (a later Play of one takes a new AudioSource) and starts the count of sounds added in
    /// the new frame.
    /// </summary>
    [Serializable]
    public class Jukebox
    {
        [NonSerialized]
        private static Jukebox _instance;

        private SfxFactory _factory;
        private GameObject _go;
        private List<Sound2D> _sounds = new List<Sound2D>();
        private Dictionary<int, int> _addedThisFrame = new Dictionary<int, int>();
        private float _fxVolume = 1;
        private float _musicVolume = 1;
        private bool _fxOn = true;
        private bool _musicOn = true;

        public Jukebox(SfxFactory factory)
        {
            _instance = this;
            _factory = factory;
            _go = new GameObject("Jukebox");
        }

        public static Jukebox getinstance()
        {
            return _instance;
        }

        public Sound2D PlaySound(int id)
        {
            Sound2D sound = new Sound2D(id, (Sound)_factory.CreateInstance(id), false);
            int added;
            _addedThisFrame.TryGetValue(id, out added);
            _addedThisFrame[id] = added + 1;
            sound.Play(false);
            return sound;
        }

        /// <summary>Null when the meta's sound has already started limitToAddPerFrame times this frame.</summary>
        public Sound2D PlaySoundFromMeta(MetaSound2D meta)
        {
            int added;
            _addedThisFrame.TryGetValue(meta.sfxId, out added);
            if (meta.limitToAddPerFrame > 0 && added >= meta.limitToAddPerFrame)
                return null;
            return PlaySound(meta.sfxId);
        }

        public void DestroySound(Sound2D sound)
        {
            sound.Stop();
            _sounds.Remove(sound);
            if (sound.source != null)
                UnityEngine.Object.Destroy(sound.source);
            sound.source = null;
        }

        /// <summary>
        /// Fades every music out (then destroys it) and the new one in, both over frames; a music
        /// already playing and not on its way out goes on as it is. With no length given it takes
        /// 36 frames, as the pause screen's fades. Gives the music.
        /// </summary>
        public Sound2D FadeToMusic(int id, int frames = 36, bool loop = true)
        {
            foreach (Sound2D sound in _sounds)
                if (sound.isMusic && sound.id == id && !sound.destroyAtSilence)
                    return sound;
            FadeAllMusicToDestroy(frames);
            Sound2D music = new Sound2D(id, (Sound)_factory.CreateInstance(id), true);
            music.fade = frames > 0 ? 0 : 1;
            music.fadeLeft = frames;
            music.Play(loop);
            return music;
        }

        public void FadeAllMusicToDestroy(int frames)
        {
            foreach (Sound2D sound in _sounds.ToArray())
            {
                if (!sound.isMusic)
                    continue;
                sound.fadeTarget = 0;
                sound.fadeLeft = frames;
                sound.destroyAtSilence = true;
                if (frames <= 0)
                    DestroySound(sound);
            }
        }

        public void SetFxVolume(float volume)
        {
            _fxVolume = volume;
            ApplyVolumes();
        }

        public void SetMusicVolume(float volume)
        {
            _musicVolume = volume;
            ApplyVolumes();
        }

        public void SetFxOn(bool on)
        {
            _fxOn = on;
            ApplyVolumes();
        }

        public void SetMusicOn(bool on)
        {
            _musicOn = on;
            ApplyVolumes();
        }

        public void Update()
        {
            _addedThisFrame.Clear();
            foreach (Sound2D sound in _sounds.ToArray())
            {
                if (sound.fadeLeft > 0)
                {
                    sound.fade += (sound.fadeTarget - sound.fade) / sound.fadeLeft;
                    sound.fadeLeft--;
                }
                if (sound.isMusic ? sound.destroyAtSilence && sound.fadeLeft == 0 : !sound.isPlaying)
                    DestroySound(sound);
                else
                    ApplyVolume(sound);
            }
        }

        /// <summary>Gives the sound an AudioSource to play on, if it has none.</summary>
        internal void Attach(Sound2D sound)
        {
            if (sound.source == null)
            {
                sound.source = _go.AddComponent<AudioSource>();
                sound.source.clip = sound.clip;
                _sounds.Add(sound);
            }
            ApplyVolume(sound);
        }

        private void ApplyVolumes()
        {
            foreach (Sound2D sound in _sounds)
                ApplyVolume(sound);
        }

        private void ApplyVolume(Sound2D sound)
        {
            sound.source.volume = sound.fade * (sound.isMusic ? (_musicOn ? _musicVolume : 0) : (_fxOn ? _fxVolume : 0));
        }
    }
}
