using System;

/// <summary>
/// An enemy that shoots while it runs (Runner): ready to shoot once it is in the field and until
/// it is hit; its weapon paces the shots.
/// </summary>
[Serializable]
public class EnemyGunnerRunner : Enemy
{
	public virtual bool readyToShoot
	{
		get { return !isTooFarOnRight && mode != ENEMY_HIT_MODE && mode != ENEMY_DYING_MODE; }
	}
}
