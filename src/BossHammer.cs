/*
 * Melee enemy whose Shoot override makes a hammer through SK_AmmoManager, aimed at the hero, with
 * its own animations, damage and speed.
 */
using System;

/// <summary>The hammer boss: each strike of its attack (BehaviorBossHammer: 7) throws a hammer at the hero.</summary>
[Serializable]
public class BossHammer : EnemyMelee
{
	protected override void Shoot()
	{
		// The hero's position is read when the strike fires. The hammer goes where the hero is at
		// that moment, cut to whole pixels by the int casts.
		Actor hero = context.GetPlayer1();
		((SK_AmmoManager)context.ammoManager).CreateHammer(this, (int)hero.px, (int)hero.py);
		// The flag is cleared once the hammer is made, so this strike's shot is used up here.
		handleShoot = false;
	}

	public override int standingAnimID { get { return SK_AnimationFactory.ID_FX_HAMMER_STAND; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_FX_HAMMER_RUN; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_FX_HAMMER_ATTACK; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_FX_HAMMER_HIT; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_FX_HAMMER_DIE; } }
	public override int damageData { get { return (int)MiscConstants.DMG_HAMMER_BOSS; } }
	public override float speedData { get { return (float)MiscConstants.SPEED_HAMMER_BOSS; } }
}
