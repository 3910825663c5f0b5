using System;

/// <summary>The animation view of an enemy: each animation's parts are gathered by asset group.</summary>
[Serializable]
public class EnemyView : AnimationView
{
	public EnemyView(MovieClip container)
		: base(container)
	{
	}

	public override void SetAnim(int idAnim)
	{
		base.SetAnim(idAnim);
		for (int group = EnemyGunnerView.DIEANIM_ASSET; group <= EnemyShieldView.SHIELD_ASSET; group++)
			anim.AddAnimationAssetGroup(string.Empty, group);
	}
}
