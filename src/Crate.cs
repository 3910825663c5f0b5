using System;

/// <summary>
/// A crate (WaveManager's crate waves): it stands where it is put, without a behaviour, until the
/// hero breaks it; then it drops the big cash and shows the crate screen.
/// </summary>
[Serializable]
public class Crate : Enemy
{
	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		destination.x = px;
		destination.y = py;
		mode = ENEMY_STANDING_MODE;
	}

	/// <summary>A crate stays standing.</summary>
	protected override void UpdateMode()
	{
		if (mode != ENEMY_DYING_MODE)
			mode = ENEMY_STANDING_MODE;
	}

	protected override void OnKilled()
	{
		((SK_ItemManager)context.itemManager).SpawnCashBonus2((int)px, (int)py);
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_GOTCRATE_SCREEN);
	}

	public override int standingAnimID { get { return SK_AnimationFactory.ID_FX_CRATE; } }
	public override int runAnimID { get { return SK_AnimationFactory.ID_FX_CRATE; } }
	public override int attackAnimID { get { return SK_AnimationFactory.ID_FX_CRATE; } }
	public override int hitAnimID { get { return SK_AnimationFactory.ID_FX_CRATE; } }
	public override int dieAnimID { get { return SK_AnimationFactory.ID_FX_CRATE; } }
	public override float speedData { get { return 0; } }
}
