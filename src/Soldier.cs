/*
 * Gives the standing soldier gunner its animation ids, damage and speed from shared constants. It
 * does not return to running after attacking, and Init only forwards to the base setup.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class Soldier : EnemyGunnerStanding
{
    // ===================================================
    // INIT METHODS
    // ===================================================

    public Soldier() : base()
    {
    }

    // + CUSTOM
    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);
    }

    // ===================================================
    // OVERRIDE GETTERS
    // ===================================================

    public override int standingAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_SOLDIER_STANDING;
        }
    }

    // + CUSTOM
    public override int runAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_SOLDIER_RUN;
        }
    }

    // + CUSTOM
    public override int attackAnimID
    {
        get
        {
            // Attacking reuses the standing animation id, so the soldier shows its standing pose
            // while it fires.
            return SK_AnimationFactory.ID_SOLDIER_STANDING;
        }
    }

    public override int hitAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_SOLDIER_HIT;
        }
    }

    public override int dieAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_SOLDIER_DIE;
        }
    }

    public override int damageData
    {
        get
        {
            // CreateMetaSoldier passes the same DMG_SOLDIER constant to the soldier rifle.
            return (int)MiscConstants.DMG_SOLDIER;
        }
    }

    // + CUSTOM
    public override bool backToRunAfterAtkAnim
    {
        get
        {
            // False keeps the soldier standing once its attack animation ends, instead of
            // switching back to running.
            return false;
        }
    }

    public override float speedData
    {
        get
        {
            float a = (float)MiscConstants.SPEED_SOLDIER_MIN;
            // Only the maximum constant is returned, so every soldier gets the same speed from
            // this getter.
            return (float)MiscConstants.SPEED_SOLDIER_MAX;
        }
    }

}
