/*
 * Gives the running gunner enemy its own animation ids, damage and speed, all read from shared
 * constants, and leaves the setup in Init to the base class.
 */
using System;

[Serializable]
public class Runner : EnemyGunnerRunner
{
    // ===================================================
    // INIT METHODS
    // ===================================================

    public Runner() : base()
    {
    }

    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init (metaObject, context);
    }

    // ===================================================
    // OVERRIDE GETTERS
    // ===================================================

    public override int runAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_RUNNER_RUN;
        }
    }

    public override int hitAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_RUNNER_HIT;
        }
    }

    public override int dieAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_RUNNER_DIE;
        }
    }

    public override int attackAnimID
    {
        get
        {
            // Attacking and standing share one animation id, so the two states show the same clip.
            return SK_AnimationFactory.ID_FX_RUNNER_STAND;
        }
    }

    public override int standingAnimID
    {
        get
        {
            return SK_AnimationFactory.ID_FX_RUNNER_STAND;
        }
    }

    public override int damageData
    {
        get
        {
            return (int)MiscConstants.DMG_RUNNER;
        }
    }

    public override float speedData
    {
        get
        {
            float a = (float)MiscConstants.SPEED_RUNNER_MIN;
            // Only the maximum constant is returned, so this getter yields the same speed for
            // every runner.
            return (float)MiscConstants.SPEED_RUNNER_MAX;
        }
    }

}
