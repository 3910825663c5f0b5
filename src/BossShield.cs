/*
 * Shield boss kind. It keeps the shield gunner's behaviour and changes only its animation ids,
 * damage and speed.
 */
using System;

/// <summary>The shield boss: a shield gunner (BehaviorShield) with its own look and damage.</summary>
[Serializable]
public class BossShield : EnemyShieldGunner
{
	public override int standingAnimID { get { return SK_AnimationFactory.ID_FX_SHIELD_BOSS_STANDING; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_FX_SHIELD_BOSS_WALK; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_FX_SHIELD_BOSS_SHOOT; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_FX_SHIELD_BOSS_HIT; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_FX_SHIELD_BOSS_DIE; } }
	/// <summary>
	/// Besides the five ids that Blade and BossHammer also set, this kind names a pushed animation.
	/// </summary>
	public override int pushedAnimID { get { return SK_AnimationFactory.ID_FX_SHIELD_BOSS_PUSHED; } }
	public override int damageData { get { return (int)MiscConstants.DMG_SHIELD_BOSS; } }
	/// <summary>
	/// Its speed is the shield kind's maximum constant, not a boss constant of its own.
	/// </summary>
	public override float speedData { get { return (float)MiscConstants.SPEED_SHIELD_MAX; } }
}
