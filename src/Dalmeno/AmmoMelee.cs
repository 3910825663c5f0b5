using System;

namespace Dalmeno
{
    /// <summary>An ammo that strikes at hand rather than flies (SK_AmmoManager leaves it out of the enemy ammo still in the air).</summary>
    [Serializable]
    public class AmmoMelee : Ammo
    {
    }
}
