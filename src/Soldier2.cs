/*
 * Sets up a standing gunner enemy by overriding its base class's animation IDs, damage and speed
 * with fixed constants, so all of its behavior comes from EnemyGunnerStanding.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Soldier2 : EnemyGunnerStanding
{
    /// <summary>
    /// Adds nothing beyond the base class's initialization.
    /// </summary>
    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);
    }

    public override int standingAnimID { get { return SK_AnimationFactory.ID_NEW_SOLDIERENEMY01_STAND_SHOOT; } }

    public override int runAnimID { get { return SK_AnimationFactory.ID_NEW_SOLDIERENEMY01_RUN_SHOOT; } }

    /// <summary>
    /// Reuses the stand-shoot clip, so attacking and standing play the same animation.
    /// </summary>
    public override int attackAnimID { get { return SK_AnimationFactory.ID_NEW_SOLDIERENEMY01_STAND_SHOOT; } }

    public override int hitAnimID { get { return SK_AnimationFactory.ID_NEW_SOLDIERENEMY01_HIT; } }

    public override int dieAnimID { get { return SK_AnimationFactory.ID_NEW_SOLDIERENEMY01_DIE; } }

    public override int damageData { get { return (int)MiscConstants.DMG_SOLDIER; } }

    public override bool backToRunAfterAtkAnim { get { return false; } }

    public override float speedData { get { return (float)MiscConstants.SPEED_SOLDIER_MAX; } }
}
