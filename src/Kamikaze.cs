using System;

/// <summary>
/// Kamikaze enemy: it runs left at the hero (BehaviorKamikaze) and, once at him, blows up, hurting
/// what stands within 75 px (as the hero's rocket does).
/// </summary>
[Serializable]
public class Kamikaze : EnemyGunnerStanding
{
	/// <summary>How far in front of the hero it blows up.</summary>
	[NonSerialized]
	public static int BLOW_DISTANCE = 60;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		destination.x = context.GetPlayer1().px + BLOW_DISTANCE;
	}

	/// <summary>It only runs left, so it is there once it has passed the destination's x.</summary>
	public override bool atDestination { get { return px <= destination.x; } }

	protected override void Shoot()
	{
		SK_Game game = SK_Game.getinstance();
		context.gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_EXPLOSION_KAMIKAZE, GameEffectContainerId.ABOVE, (int)px, (int)py, layer.metaLayer);
		context.ammoManager.DoDamageAt(game, (int)px, (int)py, 0, 0, 75, damageData, game.teamFactory.ALLY1_TEAM, this, layer.metaLayer);
		handleShoot = false;
		game.enemyManager.DestroyActor(this);
	}

	public override int standingAnimID { get { return SK_AnimationFactory.ID_KAMIKAZE_RUNNERENEMY01_IDLE; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_KAMIKAZE_RUNNERENEMY01_RUNSHOOT; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_KAMIKAZE_RUNNERENEMY01_IDLE; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_KAMIKAZE_RUNNERENEMY01_HIT; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_KAMIKAZE_RUNNERENEMY01_DIE; } }
	public override int damageData { get { return (int)MiscConstants.DMG_KAMIKAZE; } }
	public override float speedData { get { return (float)MiscConstants.SPEED_KAMIKAZE; } }
}
