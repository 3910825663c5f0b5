/*
 * Flamer supplies only per-kind data to the shared Enemy logic: Enemy.Init and EnemyRenderer read
 * its animation ids for each mode, and Enemy.Init also reads its speed from MiscConstants.
 */
using System;

/// <summary>Flamer enemy: stands in its lane and sweeps its flame thrower straight left (BehaviorFlamer).</summary>
[Serializable]
public class Flamer : EnemyGunnerStanding
{
	public override int standingAnimID { get { return SK_AnimationFactory.ID_FLAMMERENEMY01_IDLE; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_FLAMMERENEMY01_RUNSHOOT; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_FLAMMERENEMY01_ATTACK; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_FLAMMERENEMY01_HIT; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_FLAMMERENEMY01_DIE; } }
	public override int damageData { get { return (int)MiscConstants.DMG_FLAMER; } }
	/// <summary>
	/// Overrides Enemy's default of true.
	/// </summary>
	public override bool backToRunAfterAtkAnim { get { return false; } }
	/// <summary>
	/// Enemy.Init copies this into vitesse, which also sets atDestination's reach: with vitesse 2
	/// at game speed 1, the step is 2*1.5*1+1 = 4 px.
	/// </summary>
	public override float speedData { get { return (float)MiscConstants.SPEED_FLAMER; } }
}
