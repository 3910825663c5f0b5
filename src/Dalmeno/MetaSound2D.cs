using System;

namespace Dalmeno
{
    /// <summary>
    /// A request to play a sound: which one (sfxId, an SfxFactory id) and at most how many of it may
    /// start in one frame (limitToAddPerFrame; 0 = no limit).
    /// </summary>
    [Serializable]
    public class MetaSound2D : MetaObject
    {
        public int sfxId;
        public int limitToAddPerFrame;
    }
}
