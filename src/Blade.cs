/*
 * Blade enemy kind. Its movement and attacks come from the melee base class; these overrides only
 * pick its animation ids and read its damage and speed from MiscConstants.
 */
using System;

/// <summary>Blade enemy: runs to its lane and throws one knife per attack.</summary>
[Serializable]
public class Blade : EnemyMelee
{
	public override int standingAnimID { get { return SK_AnimationFactory.ID_BLADE_STANDING; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_BLADE_RUN; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_BLADE_ATTACKING; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_FX_BLADE_HIT; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_FX_BLADE_DIE; } }
	/// <summary>
	/// The cast to int drops any fraction of the constant.
	/// </summary>
	public override int damageData { get { return (int)MiscConstants.DMG_BLADE; } }
	public override float speedData { get { return (float)MiscConstants.SPEED_BLADE; } }
}
