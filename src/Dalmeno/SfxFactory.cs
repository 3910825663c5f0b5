using System;

namespace Dalmeno
{
    /// <summary>The registry of the Sound classes, by id; Jukebox plays them from here.</summary>
    [Serializable]
    public class SfxFactory : ObjectFactory
    {
        [NonSerialized]
        private static SfxFactory _instance;

        public SfxFactory()
        {
            _instance = this;
        }

        public static SfxFactory getinstance()
        {
            return _instance;
        }

        /// <summary>The sound of an OK/confirm click; -1 when the game has none.</summary>
        public virtual int uiOkSoundId
        {
            get { return -1; }
        }
    }
}
