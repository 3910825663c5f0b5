using System;

/// <summary>The shooter boss: a Rocket (BehaviorRocket, warned rocket strikes) with its own look and damage.</summary>
[Serializable]
public class BossShooter : Rocket
{
	public override int standingAnimID { get { return SK_AnimationFactory.ID_FX_SHOOTER_BOSS_STAND; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_FX_SHOOTER_BOSS_RUN; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_FX_SHOOTER_BOSS_STAND; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_FX_SHOOTER_BOSS_HIT; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_FX_SHOOTER_BOSS_DIE; } }
	public override int damageData { get { return (int)MiscConstants.DMG_SHOOTER_BOSS; } }
}
