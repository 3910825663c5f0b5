using System;
using UnityEngine;

/// <summary>
/// Title	: StandingEnemyRenderer
/// Desc.	: This is the visual version of the melee enemy.
/// </summary>
[Serializable]
public class StandingEnemyRenderer : EnemyRenderer
{
    private EnemyMelee _enemyMelee;
    private bool _isMelee;

    /// <summary>
    /// Initializes a new instance of the <see cref="StandingEnemyRenderer"/> class.
    /// </summary>
    /// <param name='enemy'>
    /// Enemy.
    /// </param>
    /// <param name='view'>
    /// View.
    /// </param>
    public StandingEnemyRenderer( Enemy enemy, EnemyView view)
		:base(enemy, view)
	{
        // Null for enemies that are not EnemyMelee; _isMelee guards the melee-only calls.
        this._enemyMelee = enemy as EnemyMelee;
        this._isMelee = (this._enemyMelee != null);
	}

    /// <summary>
    /// Finishings the attack.
    /// </summary>
    public void FinishingAttack()
	{
		// Runs when the attack animation ends; a hit that arrived in the meantime keeps its mode.
		if(((this._enemy.mode != Enemy.ENEMY_HIT_MODE) && this._enemy.backToRunAfterAtkAnim))
		{
			this._enemy.mode = Enemy.ENEMY_STANDING_MODE;
		}
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public override void Update()
	{
		base.Update();
		// Animations change only on a mode switch, so a fresh end callback is registered once per
		// attack.
		if(this._enemy.haveChangedMode)
		{
			if((this._enemy.mode == Enemy.ENEMY_STANDING_MODE))
			{
				this._enemyView.SetAnim(_ID_ENEMY_STANDING);
			}
			else
			{
				if((this._enemy.mode == Enemy.ENEMY_ATTACKING_MODE))
				{
					this._enemyView.SetAnim(_ID_ENEMY_ATTACKING);
					this._enemyView.anim.AddEndCallback(new Callback(new FinishingAttackCallable(this), this, new UnityScript.Lang.Array()));
					if(_isMelee)
					{
						this._enemyMelee.onSwitchForAtk();
					}
				}
				else
				{
					if((this._enemy.mode == EnemyShieldGunner.ENEMY_PUSHED_MODE))
					{
						this._enemyView.SetAnim((this._enemy as EnemyShieldGunner).pushedAnimID);
					}
				}
			}
		}
		if(_isMelee && (this._enemy.mode == Enemy.ENEMY_ATTACKING_MODE) && (this.knife != null))
		{
			// The knife shows until the frame set in attackingFrame and hides afterwards.
			this.knife.visible = (this._enemyView.anim.currentFrame <= this._enemyMelee.attackingFrame);
		}
		this.SetTorseOrientation();
		// Stored after rendering so the next update can detect the mode change.
		this._enemy.lastMode = this._enemy.mode;
	}
	
	/// <summary>
	/// Gets the knife.
	/// </summary>
	/// <value>
	/// The knife.
	/// </value>
	public MovieClip knife
	{
		get {
    		return base.enemyView.anim.getChildByName("knife") as MovieClip;
		}
	}

	/// <summary>
	/// Calls FinishingAttack on the renderer.
	/// </summary>
	private sealed class FinishingAttackCallable : Boo.Lang.ICallable
	{
		private readonly StandingEnemyRenderer _renderer;

		public FinishingAttackCallable(StandingEnemyRenderer renderer)
		{
			this._renderer = renderer;
		}

		public object Call(object[] args)
		{
			this._renderer.FinishingAttack();
			return null;
		}
	}
}
