using System;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// Keeps the prefs and the three progress slots in PlayerPrefs, as the Encode strings of the
    /// GamePrefs and GameProgress that the factory makes: the prefs under "prefs", slot n under
    /// "progress" + n. A key that is not there gives the defaults (a new install, an empty slot).
    /// </summary>
    [Serializable]
    public class FileManager
    {
        public static int NUM_SLOTS = 3;
        public static string PREFS_KEY = "prefs";
        public static string PROGRESS_KEY = "progress";

        [NonSerialized]
        private static FileManager _instance;

        public GamePrefs gamePrefs;
        public GameProgress crntGameProgress;

        private GameProgressFactory _factory;
        private GameProgress[] _slots = new GameProgress[NUM_SLOTS];

        public FileManager(GameProgressFactory factory, MainGame main)
        {
            _instance = this;
            _factory = factory;
            gamePrefs = factory.GetNewGamePrefs(main);
            if (PlayerPrefs.HasKey(PREFS_KEY))
                gamePrefs.Decode(PlayerPrefs.GetString(PREFS_KEY));
            else
                gamePrefs.SetLanguage(gamePrefs.language);
        }

        public static FileManager getinstance()
        {
            return _instance;
        }

        /// <summary>The slot's progress, read from its save the first time it is asked for.</summary>
        public GameProgress GetGameProgress(int slot)
        {
            if (_slots[slot] == null)
            {
                _slots[slot] = _factory.GetNewInstance();
                _slots[slot].Init();
                Load(slot);
            }
            return _slots[slot];
        }

        /// <summary>
        /// Makes the slot the one being played. Its save is read again: a progress may keep parts
        /// of itself in shared objects, which hold whichever slot was read last. An empty slot (new,
        /// or erased since its save was read) starts cleared.
        /// </summary>
        public void SelectGameProgress(int slot)
        {
            crntGameProgress = GetGameProgress(slot);
            if (crntGameProgress.isEmpty)
                crntGameProgress.Clear();
            else
                Load(slot);
        }

        private void Load(int slot)
        {
            GameProgress progress = _slots[slot];
            if (PlayerPrefs.HasKey(PROGRESS_KEY + slot))
            {
                progress.Decode(PlayerPrefs.GetString(PROGRESS_KEY + slot));
                progress.isEmpty = false;
            }
            else
                progress.Clear();
        }

        /// <summary>
        /// Writes the prefs and the slot being played (which is no longer empty), and drops the
        /// save of a slot that has been cleared since.
        /// </summary>
        public void SaveToExternalAPI()
        {
            PlayerPrefs.SetString(PREFS_KEY, gamePrefs.Encode());
            for (int i = 0; i < NUM_SLOTS; i++)
            {
                if (_slots[i] == null)
                    continue;
                if (_slots[i] == crntGameProgress)
                {
                    crntGameProgress.isEmpty = false;
                    PlayerPrefs.SetString(PROGRESS_KEY + i, crntGameProgress.Encode());
                }
                else if (_slots[i].isEmpty)
                    PlayerPrefs.DeleteKey(PROGRESS_KEY + i);
            }
            PlayerPrefs.Save();
        }
    }
}
