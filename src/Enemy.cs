using System;

/// <summary>
/// An enemy of the battle: it runs to its destination (a lane of the hero, Hero.Y_SPOT), attacks
/// there, is pushed back and plays its hit animation when hit, and plays its death animation when
/// killed, which counts the kill and drops cash. Its renderer shows the animation of its mode.
/// </summary>
[Serializable]
public class Enemy : SK_Actor
{
	[NonSerialized]
	public static int ENEMY_RUNNING_MODE = 0;
	[NonSerialized]
	public static int ENEMY_STANDING_MODE = 1;
	[NonSerialized]
	public static int ENEMY_ATTACKING_MODE = 2;
	[NonSerialized]
	public static int ENEMY_HIT_MODE = 3;
	[NonSerialized]
	public static int ENEMY_DYING_MODE = 4;

	/// <summary>Frames an enemy stands before it attacks again.</summary>
	[NonSerialized]
	public static int STANDING_WAIT = 30;
	/// <summary>Frames a hit holds the enemy in its hit animation.</summary>
	[NonSerialized]
	public static int HIT_TIME = 10;

	public int mode;
	/// <summary>The mode the renderer showed last; it sets it at the end of its Update.</summary>
	public int lastMode;
	/// <summary>True from a hit until the next update has pushed the enemy back (SK_Actor.Move).</summary>
	public bool firstHitFrame;
	public Point destination = new Point();
	/// <summary>The gun of a gunner (its MetaMKGunner's weapon), null for the others.</summary>
	public Weapon weapon;

	protected EnemyView _enemyView;
	protected EnemyRenderer _enemyRenderer;
	protected bool _enabled;
	protected bool _isBoss;
	private double _standingWait;
	protected double _hitWait;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		mode = ENEMY_RUNNING_MODE;
		lastMode = -1;
		firstHitFrame = false;
		_enabled = true;
		_isBoss = false;
		_standingWait = 0;
		vitesse = speedData;
		weapon = null;
		MetaMKGunner metaGunner = metaObject as MetaMKGunner;
		if (metaGunner != null && metaGunner.metaWeapon != null)
			weapon = (Weapon)context.weaponManager.CreateFactoryObject(metaGunner.metaWeapon);
		// Enemies stop in the right half of the field, in a lane their kind does not hold yet.
		destination.x = (float)(Math.random() * 200 + 450);
		ModelEnemy model = ModelEnemyEnum.GetFromEnemyInstance(metaInfo.instanceType);
		destination.y = ((SK_EnemyManager)SK_Game.getinstance().enemyManager).GetSpotYForEnemy(model);
		_enemyView = CreateView();
		_enemyRenderer = CreateRenderer();
		_enemyView.SetAnim(runAnimID);
	}

	protected virtual EnemyView CreateView()
	{
		return new EnemyGunnerView(animationContainer);
	}

	protected virtual EnemyRenderer CreateRenderer()
	{
		return new StandingEnemyRenderer(this, _enemyView);
	}

	public override void Destroy()
	{
		if (weapon != null)
			context.weaponManager.DestroyFactoryObject(weapon);
		weapon = null;
		base.Destroy();
		if (_enemyView != null)
			_enemyView.Destroy();
		_enemyView = null;
		_enemyRenderer = null;
	}

	public override void Update(Game context)
	{
		if (!_enabled)
			return;
		UpdateMode();
		bool wasHit = firstHitFrame;
		base.Update(context);
		if (wasHit)
			firstHitFrame = false;
		// A kamikaze that blew up has left during its update.
		if (_enemyRenderer == null)
			return;
		if (weapon != null)
		{
			((SK_Weapon)weapon).UpdateCoolDown();
			((SK_Weapon)weapon).Update();
		}
		_enemyRenderer.Update();
	}

	/// <summary>Running ends at the destination, standing and a hit after their wait.</summary>
	protected virtual void UpdateMode()
	{
		if (mode == ENEMY_RUNNING_MODE)
		{
			if (atDestination)
				mode = ENEMY_ATTACKING_MODE;
		}
		else if (mode == ENEMY_STANDING_MODE)
		{
			if (lastMode != ENEMY_STANDING_MODE)
				_standingWait = STANDING_WAIT;
			_standingWait -= SK_Game.getinstance().speedManager.GetSpeed();
			if (!(_standingWait > 0))
				mode = atDestination ? ENEMY_ATTACKING_MODE : ENEMY_RUNNING_MODE;
		}
		else if (mode == ENEMY_HIT_MODE || mode == EnemyShieldGunner.ENEMY_PUSHED_MODE)
		{
			// Once the hit is over the enemy runs back to its destination.
			_hitWait -= SK_Game.getinstance().speedManager.GetSpeed();
			if (!(_hitWait > 0))
				mode = ENEMY_RUNNING_MODE;
		}
	}

	/// <summary>Within one step of the destination.</summary>
	public virtual bool atDestination
	{
		get
		{
			float step = vitesse * 1.5f * SK_Game.getinstance().speedManager.GetSpeed() + 1;
			float dx = destination.x - px;
			float dy = destination.y - py;
			return dx * dx + dy * dy <= step * step;
		}
	}

	protected override void Hit(Ammo ammo)
	{
		base.Hit(ammo);
		if (mode == ENEMY_DYING_MODE)
			return;
		SK_SfxFactory.PlaySoundLimitedToOnePerFrame(SK_SfxFactory.ID_SFX_ENEMY_HIT);
		mode = ENEMY_HIT_MODE;
		firstHitFrame = true;
		_hitWait = HIT_TIME;
	}

	/// <summary>A gunner fires its weapon toward handleAim, from where its behaviour aims (its place).</summary>
	protected override void Shoot()
	{
		if (weapon != null)
			((SK_Weapon)weapon).Shoot(this, (int)px, (int)py, handleAim.x, handleAim.y);
	}

	/// <summary>
	/// Killed (ammo null: killed by the game, e.g. DieAllEnemy): the kill is counted with its cash,
	/// the enemy leaves the manager at once and its death animation plays where it fell; a boss's
	/// tells the wave when it ends.
	/// </summary>
	public override void Die(Ammo ammo)
	{
		if (mode == ENEMY_DYING_MODE)
			return;
		base.Die(ammo);
		mode = ENEMY_DYING_MODE;
		handleShoot = false;
		firstHitFrame = false;
		SK_Game.getinstance().battleResult.KilledEnemy(metaInfo.instanceType);
		CountKill(ammo);
		OnKilled();
		GameEffect fx = context.gameEffectManager.CreateStaticFx(dieAnimID, GameEffectContainerId.BELOW, (int)px, (int)py, layer.metaLayer);
		fx.animationContainer.scaleX = animationContainer.scaleX;
		fx.animationContainer.scaleY = animationContainer.scaleY;
		if (_isBoss)
		{
			// The boss fight is over: no more enemies come to help it.
			SK_Game.getinstance().levelEvent1.waveManager.Stop(false);
			fx.animation.AddEndCallback(new Callback(OnBossDieAnimFinished));
		}
		SK_Game.getinstance().enemyManager.DestroyActor(this);
	}

	/// <summary>
	/// The kill goes to the saved stats (all kills, this kind's, and the grenade's when the hero's
	/// rocket or its blast, the only plain Ammo aimed at enemies, made it), then to the kill
	/// missions. A crate is no kill.
	/// </summary>
	private void CountKill(Ammo ammo)
	{
		int t = metaInfo.instanceType;
		if (t == SK_EnemyFactory.ID_CRATE)
			return;
		int kindStat = t == SK_EnemyFactory.ID_BLADE ? StatsStatic.ID_BLADE_KILL
			: t == SK_EnemyFactory.ID_SOLDIER ? StatsStatic.ID_SOLDIER_KILL
			: t == SK_EnemyFactory.ID_SOLDIER2 ? StatsStatic.ID_SOLDIER2_KILL
			: t == SK_EnemyFactory.ID_SHIELD ? StatsStatic.ID_SHIELD_KILL
			: t == SK_EnemyFactory.ID_RUNNER ? StatsStatic.ID_RUNNER_KILL
			: t == SK_EnemyFactory.ID_BOSS_HAMMER ? StatsStatic.ID_BOSS_HAMMER_KILL
			: t == SK_EnemyFactory.ID_BOSS_SHOOTER ? StatsStatic.ID_BOSS_SHOOTER_KILL
			: t == SK_EnemyFactory.ID_BOSS_SHIELD ? StatsStatic.ID_BOSS_SHIELD_KILL
			: -1;
		StatsStatic.getInstance().AddValue(StatsStatic.ID_KILL, 1);
		if (kindStat != -1)
			StatsStatic.getInstance().AddValue(kindStat, 1);
		if (ammo is RocketHeroAmmo || ammo != null && ammo.GetType() == typeof(Ammo))
			StatsStatic.getInstance().AddValue(StatsStatic.ID_GRENADE_KILL, 1);
		AchievementManager.getInstance().CheckKillAchievement();
	}

	/// <summary>The death cry and the cash the kill drops (a boss's is the big cash).</summary>
	protected virtual void OnKilled()
	{
		SK_ItemManager itemManager = (SK_ItemManager)context.itemManager;
		if (_isBoss)
		{
			SK_SfxFactory.PlayRandomEnemyScreamBigDie();
			itemManager.SpawnCashBonus2((int)px, (int)py);
		}
		else
		{
			SK_SfxFactory.PlayRandomEnemyDie();
			SK_SfxFactory.PlayRandomEnemyScreamDie();
			itemManager.SpawnCashBonus1((int)px, (int)py);
		}
	}

	private void OnBossDieAnimFinished()
	{
		SK_Game.getinstance().levelEvent1.waveManager.BossDieAnimFinished();
	}

	public override void SetBoss()
	{
		base.SetBoss();
		_isBoss = true;
	}

	/// <summary>Frozen (false): no move, no shot, the animation stops; true lets it go on.</summary>
	public virtual void SetEnable(bool enable)
	{
		_enabled = enable;
		if (_enemyView != null && _enemyView.anim != null)
		{
			if (enable)
				_enemyView.anim.play();
			else
				_enemyView.anim.stop();
		}
	}

	public override bool canBeHit { get { return mode != ENEMY_DYING_MODE; } }

	public virtual bool haveChangedMode { get { return mode != lastMode; } }

	public virtual bool isBoss { get { return _isBoss; } }

	public virtual EnemyRenderer enemyRenderer { get { return _enemyRenderer; } }

	// What each kind sets (read here by the renderers and the ammo manager).
	public virtual int damageData { get { return 0; } }
	public virtual float speedData { get { return 1; } }
	public virtual bool backToRunAfterAtkAnim { get { return true; } }
	public virtual int standingAnimID { get { return 0; } }
	public virtual int runAnimID { get { return 0; } }
	public virtual int attackAnimID { get { return 0; } }
	public virtual int hitAnimID { get { return 0; } }
	public virtual int dieAnimID { get { return 0; } }
}
