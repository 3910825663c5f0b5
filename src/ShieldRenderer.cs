/*
 * Animates a shield enemy from its mode. A mode change picks the standing, attacking or pushed
 * animation, and while attacking the enemy's arm frame is copied to the view. At frame 80 or
 * above, the arm resets to 1 and FinishingAttack may return the enemy to standing.
 */
using System;

[Serializable]
public class ShieldRenderer : EnemyRenderer
{
	public ShieldRenderer(Enemy enemy, EnemyView view)
		: base(enemy, view)
	{
	}

	public void FinishingAttack()
	{
		// Hit mode, soldiers and shooter bosses keep their current mode and animation.
		if (_enemy.mode != Enemy.ENEMY_HIT_MODE && !(_enemy is Soldier) && !(_enemy is BossShooter))
		{
			_enemy.mode = Enemy.ENEMY_STANDING_MODE;
			_enemyView.SetAnim(_ID_ENEMY_STANDING);
		}
	}

	public override void Update()
	{
		base.Update();
		if (_enemy.haveChangedMode)
		{
			if (_enemy.mode == Enemy.ENEMY_STANDING_MODE)
			{
				_enemyView.SetAnim(_ID_ENEMY_STANDING);
			}
			else if (_enemy.mode == Enemy.ENEMY_ATTACKING_MODE)
			{
				_enemyView.SetAnim(_ID_ENEMY_ATTACKING);
				_enemyView.anim.speed = 0.6f;
				SetTorseOrientation();
			}
			else if (_enemy.mode == EnemyShieldGunner.ENEMY_PUSHED_MODE)
			{
				_enemyView.SetAnim((_enemy as EnemyShieldGunner).pushedAnimID);
			}
		}
		else if (_enemy.mode == Enemy.ENEMY_ATTACKING_MODE)
		{
			int armFrame = (int)(_enemy as EnemyShieldGunner).armFrame;
			(_enemyView as EnemyShieldView).setArmFrame(armFrame);
			if (armFrame >= 80)
			{
				FinishingAttack();
				(_enemy as EnemyShieldGunner).ResetFrameBeforeShooting();
				(_enemy as EnemyShieldGunner).armFrame = 1f;
			}
		}
		// Stores this update's mode as lastMode.
		_enemy.lastMode = _enemy.mode;
	}
}
