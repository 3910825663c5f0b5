using System;

namespace Dalmeno
{
    /// <summary>The registry of the ammo classes the AmmoManager makes.</summary>
    [Serializable]
    public class AmmoFactory : ObjectFactory
    {
    }
}
