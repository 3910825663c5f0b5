/*
 * Sets up the shield-carrying gunner enemy: the start and end frames of shield protection, its
 * animation ids including a pushed reaction, its damage and its speed, all from shared constants.
 * Init only forwards to the base setup.
 */
using System;

[Serializable]
public class Shield : EnemyShieldGunner
{
    // ===================================================
    // INIT METHODS
    // ===================================================

    public Shield() : base()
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

    public override int endShieldProtectFrame
    {
        get
        {
            // The end frame pairs with startShieldProtectFrame to bound the range of frames the
            // base class treats as protected; both come from constants shared by every shield
            // enemy.
            return (int)MiscConstants.END_SHIELD_PROTECT_FRAME;
        }
    }

    public override int startShieldProtectFrame
    {
        get
        {
            // If this frame came after endShieldProtectFrame, the range would be inverted.
            return (int)MiscConstants.START_SHIELD_PROTECT_FRAME;
        }
    }

    // + CUSTOM
    public override int standingAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_SHIELD_STANDING;
        }
    }

    // + CUSTOM
    public override int runAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_SHIELD_WALK;
        }
    }

    // + CUSTOM
    public override int attackAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_SHIELD_SHOOT;
        }
    }

    // + CUSTOM
    public override int hitAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_SHIELD_HITFLASH;
        }
    }

    // + CUSTOM
    public override int dieAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_SHIELD_DIE;
        }
    }

    // + CUSTOM
    public override int pushedAnimID
    {
        get
        {
            // Among the enemies shown here, only the shield enemy supplies a pushed animation.
            return SK_AnimationFactory.ID_FX_SHIELD_PUSHED;
        }
    }

    // + CUSTOM
    public override int damageData
    {
        get
        {
            // CreateMetaShield passes the same DMG_SHIELD constant to the shield's pistol weapon.
            return (int)MiscConstants.DMG_SHIELD;
        }
    }

    public override float speedData
    {
        get
        {
            float a = (float)MiscConstants.SPEED_SHIELD_MIN;
            // Only the maximum constant is returned, so every shield enemy gets the same speed
            // from this getter.
            return (float)MiscConstants.SPEED_SHIELD_MAX;
        }
    }
}
