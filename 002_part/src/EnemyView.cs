using System;

/// <summary>The animation view of an enemy.</summary>
[Serializable]
public class EnemyView : AnimationView
{
	public EnemyView(MovieClip container)
		: base(container)
	{
	}
}
