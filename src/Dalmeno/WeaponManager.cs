using System;

namespace Dalmeno
{
    /// <summary>
    /// Makes the weapon class a MetaWeapon names (its instanceType) and keeps the live ones. The
    /// meta holds the weapon's heat and wait, so each weapon is made from a meta of its own.
    /// </summary>
    [Serializable]
    public class WeaponManager : FactoryObjectManager
    {
        public WeaponManager(Game context, WeaponFactory weaponFactory)
            : base(context, weaponFactory)
        {
        }
    }
}
