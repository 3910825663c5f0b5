using System;

/// <summary>
/// Shows an enemy's mode with its view: the run and hit animations here, standing and attacking
/// in ShieldRenderer and StandingEnemyRenderer, which also set lastMode once they have shown it.
/// </summary>
[Serializable]
public class EnemyRenderer
{
	protected Enemy _enemy;
	protected EnemyView _enemyView;
	protected int _ID_ENEMY_STANDING;
	protected int _ID_ENEMY_ATTACKING;

	public EnemyRenderer(Enemy enemy, EnemyView view)
	{
		_enemy = enemy;
		_enemyView = view;
		_ID_ENEMY_STANDING = enemy.standingAnimID;
		_ID_ENEMY_ATTACKING = enemy.attackAnimID;
	}

	public virtual void Update()
	{
		if (_enemy.haveChangedMode)
		{
			if (_enemy.mode == Enemy.ENEMY_RUNNING_MODE)
				_enemyView.SetAnim(_enemy.runAnimID);
			else if (_enemy.mode == Enemy.ENEMY_HIT_MODE)
				_enemyView.SetAnim(_enemy.hitAnimID);
		}
	}

	/// <summary>
	/// Turns the torso and the aiming arm and gun toward handleAim: one frame per degree, 90
	/// straight ahead (the enemies face left, so the aim is mirrored).
	/// </summary>
	public void SetTorseOrientation()
	{
		float angle = EquationVecto.GetRotation(-_enemy.handleAim.x, 0f, _enemy.handleAim.y, 0f) + 90f;
		int frame = (int)Math.max(1, Math.min(180, Math.round(angle)));
		_enemyView.anim.SetFrameOfAssets(frame, EnemyGunnerView.TORSO_ASSET);
		_enemyView.anim.SetFrameOfAssets(frame, EnemyGunnerView.GUNANIM_ASSET);
	}

	public EnemyView enemyView
	{
		get { return _enemyView; }
	}
}
