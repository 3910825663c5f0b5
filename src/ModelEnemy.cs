/*
 * Immutable description of one enemy type: its group, on-screen cap, enemy-factory id, the lowest
 * wave it can join, a dying frame and an idle animation id. The constructor sets all values once
 * and read-only virtual getters expose them; ModelEnemyEnum builds and registers every instance.
 */
using System;
using UnityEngine;


[Serializable()]
public class ModelEnemy : ModelObject
{
	private ModelEnemyGroup _group;
	private int _maxOnScreen;
	private int _enemyFactoryInstance;
	private int _level;
	private int _frameWhenDying;
	private int _animIdle;

	public ModelEnemy(int id, ModelEnemyGroup modelGroup, int maxOnScreen, int enemyFactoryInstance, int level, int frameWhenDying, int animIdle) : base(id)
	{
		this._group = modelGroup;
		this._maxOnScreen = maxOnScreen;

		this._enemyFactoryInstance = enemyFactoryInstance;
		// ModelEnemyEnum.GetRandomFromLvl compares this level against the wave number and leaves
		// out any enemy whose level is higher.
		this._level = level;
		this._frameWhenDying = frameWhenDying;
		this._animIdle = animIdle;
	}

	public virtual ModelEnemyGroup groupType
	{
		get
		{
			return _group;
		}
	}

	public virtual int maxOnScreen
	{
		get
		{
			return _maxOnScreen;
		}
	}

	public virtual int enemyFactoryInstance
	{
		get
		{
			return _enemyFactoryInstance;
		}
	}

	public virtual int level
	{
		get
		{
			return _level;
		}
	}

	public virtual int frameWhenDying
	{
		get
		{
			return _frameWhenDying;
		}
	}

	public virtual int animIdle
	{
		get
		{
			return _animIdle;
		}
	}
}
