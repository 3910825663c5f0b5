using System;

namespace Dalmeno
{
    /// <summary>The registry of the Sound classes, by id; Jukebox plays them from here.</summary>
    [Serializable]
    public class SfxFactory : ObjectFactory
    {
        /// <summary>The sound of an OK/confirm click; -1 when the game has none.</summary>
        public virtual int uiOkSoundId
        {
            get { return -1; }
        }
    }
}
