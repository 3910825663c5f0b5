using System;

/// <summary>
/// The view of an enemy with a gun. The asset groups are the ones SK_AnimationFactory sorts the
/// enemy parts into (0 to 3; EnemyShieldView.SHIELD_ASSET is 4), as NewEnemyScreen sets groups 0 to 4.
/// </summary>
[Serializable]
public class EnemyGunnerView : EnemyView
{
	public static int DIEANIM_ASSET = 0;

	public static int GUN_ASSET = 1;

	public static int TORSO_ASSET = 2;

	public static int GUNANIM_ASSET = 3;

	public EnemyGunnerView(MovieClip container)
		: base(container)
	{
	}
}
