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
}
