using System;

namespace Dalmeno
{
    /// <summary>
    /// A weapon's data (SK_WeaponManager fills it): the ammo it fires (a template cloned per shot),
    /// its heat (coolDown 0..1, cost per shot, regen per frame, the heat needed to start firing),
    /// its wait between shots, its aim error in degrees, and its effect and sound ids (-1 = none).
    /// The weapon keeps its heat and wait here while it fires.
    /// </summary>
    [Serializable]
    public class MetaWeapon : MetaObject
    {
        public MetaAmmo metaAmmo;
        public float coolDown;
        public float coolDownCost;
        public float coolDownRegen;
        public float coolDownMinToStartShooting;
        public float waitBetweenShot;
        public float waitTime;
        public float angleErreur;
        public int idFx;
        public int idFxLoop;
        public int idSound;
        public int idSoundLoop;

        /// <summary>Cold (coolDown 1) and free to fire: no cost, no regen, no wait, no error, no effect or sound.</summary>
        public override void Init(MetaObject metaInfo, Game context)
        {
            base.Init(metaInfo, context);
            metaAmmo = null;
            coolDown = 1;
            coolDownCost = coolDownRegen = coolDownMinToStartShooting = 0;
            waitBetweenShot = waitTime = angleErreur = 0;
            idFx = idFxLoop = idSound = idSoundLoop = -1;
        }

        /// <summary>Copies every value; the ammo template is cloned, as the weapon writes into it.</summary>
        public override void cloneAttributes(MetaObject metaObject)
        {
            base.cloneAttributes(metaObject);
            MetaWeapon m = (MetaWeapon)metaObject;
            metaAmmo = m.metaAmmo == null ? null : (MetaAmmo)m.metaAmmo.clone();
            coolDown = m.coolDown;
            coolDownCost = m.coolDownCost;
            coolDownRegen = m.coolDownRegen;
            coolDownMinToStartShooting = m.coolDownMinToStartShooting;
            waitBetweenShot = m.waitBetweenShot;
            waitTime = m.waitTime;
            angleErreur = m.angleErreur;
            idFx = m.idFx;
            idFxLoop = m.idFxLoop;
            idSound = m.idSound;
            idSoundLoop = m.idSoundLoop;
        }
    }
}
