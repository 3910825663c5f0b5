/*
 * Defines a standing rocket gunner that switches to running mode once its weapon reports a shot,
 * and supplies its animation ids, damage and speed from shared constants. Init runs the base setup
 * before it casts the inherited weapon and caches it for weaponAsRocket.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Rocket : EnemyGunnerStanding
{
    private WeaponRocketWithNotice _weaponAsRocket;
    // ===================================================
    // INIT METHODS
    // ===================================================

    public Rocket() : base()
    {
    }

    // + CUSTOM
    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);
        // The as-cast yields null when the weapon is not a WeaponRocketWithNotice, so
        // weaponAsRocket can return null and callers must check it.
        _weaponAsRocket = this.weapon as WeaponRocketWithNotice;
    }

    // ===================================================
    // PROTECTED OR PRIVATE METHODS
    // ===================================================

    // +CUSTOM
    protected override void Shoot()
    {
        base.Shoot();

        // hasShot is read after base.Shoot, so only a call in which the base logic actually fired
        // moves the rocket into running mode.
        if (this.weapon.hasShot)
        {
            this.mode = Enemy.ENEMY_RUNNING_MODE;
        }
    }

    // ===================================================
    // OVERRIDE GETTERS
    // ===================================================

    public override int standingAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_ROCKET_RUNNERENEMY01_IDLE;
        }
    }

    public override int runAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_ROCKET_RUNNERENEMY01_RUN_SHOOT;
        }
    }

    public override int attackAnimID
    {
        get
        {
            // Attacking reuses the idle animation id, the same value standingAnimID returns.
            return SK_AnimationFactory.ID_ROCKET_RUNNERENEMY01_IDLE;
        }
    }

    public override int hitAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_ROCKET_RUNNERENEMY01_HIT;
        }
    }

    public override int dieAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_ROCKET_RUNNERENEMY01_DIE;
        }
    }

    // + CUSTOM
    public override bool backToRunAfterAtkAnim
    {
        get
        {
            // False stops the attack animation from sending the rocket back to running, so running
            // is entered only through Shoot.
            return false;
        }
    }

    public override int damageData
    {
        get
        {
            return (int)MiscConstants.DMG_ROCKET;
        }
    }

    // + CUSTOM
    public WeaponRocketWithNotice weaponAsRocket
    {
        get
        {
            return _weaponAsRocket;
        }
    }

    public override float speedData
    {
        get
        {
            float a = (float)MiscConstants.SPEED_ROCKET_MIN;
            return (float)MiscConstants.SPEED_ROCKET_MAX;
        }
    }
}
