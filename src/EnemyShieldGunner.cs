using System;

/// <summary>
/// An enemy behind a shield (Shield, BossShield). Attacking, it raises its arm frame by frame
/// (armFrame 1 to 80, ShieldRenderer) after a wait, and fires in the arm's window (BehaviorShield);
/// while the arm is between startShieldProtectFrame and endShieldProtectFrame the shield takes the
/// hits: the enemy is only pushed back (ENEMY_PUSHED_MODE), with no damage.
/// </summary>
[Serializable]
public class EnemyShieldGunner : Enemy
{
	[NonSerialized]
	public static int ENEMY_PUSHED_MODE = 5;

	/// <summary>Frames the arm waits at frame 1 before each raise.</summary>
	[NonSerialized]
	public static int FRAME_BEFORE_SHOOTING = 30;

	public float armFrame;
	private double _frameBeforeShooting;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		armFrame = 1;
		ResetFrameBeforeShooting();
	}

	protected override EnemyView CreateView()
	{
		return new EnemyShieldView(animationContainer);
	}

	protected override EnemyRenderer CreateRenderer()
	{
		return new ShieldRenderer(this, _enemyView);
	}

	protected override void UpdateMode()
	{
		base.UpdateMode();
		if (mode == ENEMY_ATTACKING_MODE)
		{
			if (lastMode != ENEMY_ATTACKING_MODE)
			{
				armFrame = 1;
				ResetFrameBeforeShooting();
			}
			float speed = SK_Game.getinstance().speedManager.GetSpeed();
			if (_frameBeforeShooting > 0)
				_frameBeforeShooting -= speed;
			else
				armFrame += speed;
		}
	}

	public virtual void ResetFrameBeforeShooting()
	{
		_frameBeforeShooting = FRAME_BEFORE_SHOOTING;
	}

	protected override void Hit(Ammo ammo)
	{
		if (mode != ENEMY_ATTACKING_MODE || armFrame < startShieldProtectFrame || armFrame > endShieldProtectFrame)
		{
			base.Hit(ammo);
			return;
		}
		mode = ENEMY_PUSHED_MODE;
		firstHitFrame = true;
		_hitWait = HIT_TIME;
	}

	public virtual int pushedAnimID { get { return 0; } }
	public virtual int startShieldProtectFrame { get { return (int)MiscConstants.START_SHIELD_PROTECT_FRAME; } }
	public virtual int endShieldProtectFrame { get { return (int)MiscConstants.END_SHIELD_PROTECT_FRAME; } }
}
