using System;

namespace Dalmeno
{
    /// <summary>Makes the prefs and the progress objects; the game's subclass makes its own kinds.</summary>
    [Serializable]
    public class GameProgressFactory
    {
        public virtual GamePrefs GetNewGamePrefs(MainGame main)
        {
            return new GamePrefs(main);
        }

        public virtual GameProgress GetNewInstance()
        {
            return new GameProgress();
        }
    }
}
