using System;

namespace Dalmeno
{
    /// <summary>The registry of the weapon classes the WeaponManager makes.</summary>
    [Serializable]
    public class WeaponFactory : ObjectFactory
    {
    }
}
