using System;

/// <summary>The view of an enemy with a shield; its shield parts are asset group SHIELD_ASSET.</summary>
[Serializable]
public class EnemyShieldView : EnemyView
{
	public static int SHIELD_ASSET = 4;

	public EnemyShieldView(MovieClip container)
		: base(container)
	{
	}

	/// <summary>Shows the shield arm at that frame of its raise.</summary>
	public void setArmFrame(int frame)
	{
		anim.SetFrameOfAssets(frame, SHIELD_ASSET);
	}
}
