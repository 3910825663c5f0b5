using System;

namespace Dalmeno
{
    /// <summary>
    /// A gun an actor holds, made by the WeaponManager from a MetaWeapon (metaInfo); its owner
    /// fires it, updates it and cools it each frame. The kinds (SK_Weapon and below) do the firing.
    /// </summary>
    [Serializable]
    public class Weapon : FactoryObject
    {
        /// <summary>True in the frame a shot left.</summary>
        public virtual bool hasShot
        {
            get { return false; }
        }
    }
}
