using System;

/// <summary>
/// An enemy that strikes from its destination (Blade, BossHammer): its behaviour sets handleShoot
/// at attackingFrame of the attack animation, and each strike throws its melee ammo at the hero.
/// </summary>
[Serializable]
public class EnemyMelee : Enemy
{
	public bool inFormation;
	/// <summary>The frame of the attack animation that strikes (within its 10 frames).</summary>
	public int attackingFrame;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		inFormation = false;
		attackingFrame = 5;
	}

	/// <summary>The attack animation starts: no strike is held from the one before.</summary>
	public virtual void onSwitchForAtk()
	{
		handleShoot = false;
	}

	protected override void Shoot()
	{
		((SK_AmmoManager)context.ammoManager).CreateKnife(this);
		handleShoot = false;
	}
}
