/*
 * Static registry of every enemy type, plus lookups over it. C# runs static field initializers in
 * textual order, so _id starts at 0 and ALL exists before the first Create call pushes into it.
 * Each entry therefore gets the next id, from SOLDIER = 0 through BOSS_SHOOTER = 10. NULL is built
 * directly with id -1 and never pushed, so it is not in ALL. Each lookup scans ALL linearly and
 * returns NULL when nothing matches.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable()]
 public class ModelEnemyEnum
{
	[NonSerialized()]
	private static int _id;
	/// <summary>
	/// Must stay declared above the enemy entries. Otherwise Create would push onto a null array
	/// while the static initializers run.
	/// </summary>
	[NonSerialized()]
	public static UnityScript.Lang.Array ALL = new UnityScript.Lang.Array();
	/// <summary>
	/// Sentinel returned by failed lookups. Its id is -1, so isNull is true, and its group is null.
	/// </summary>
	[NonSerialized()]
	public static ModelEnemy NULL = new ModelEnemy(-1, null, -1, -1, -1, -1, -1);

	/// <summary>
	/// Each _id++ hands out the current counter and then advances it. Reordering these lines
	/// changes every enemy id.
	/// </summary>
	[NonSerialized()]
	public static ModelEnemy SOLDIER = Create((_id++), ModelEnemyGroupEnum.GROUP_BURST, 99, SK_EnemyFactory.ID_SOLDIER, 1, 8, SK_AnimationFactory.ID_SOLDIER_STANDING);
	[NonSerialized()]
	public static ModelEnemy BLADE = Create((_id++), ModelEnemyGroupEnum.GROUP_BURST, 99, SK_EnemyFactory.ID_BLADE, 2, 7, SK_AnimationFactory.ID_BLADE_STANDING);
	[NonSerialized()]
	public static ModelEnemy RUNNER = Create((_id++), ModelEnemyGroupEnum.GROUP_BURST, 2, SK_EnemyFactory.ID_RUNNER, 6, 4, SK_AnimationFactory.ID_FX_RUNNER_STAND);
	[NonSerialized()]
	public static ModelEnemy SOLDIER2 = Create((_id++), ModelEnemyGroupEnum.GROUP_BURST, 99, SK_EnemyFactory.ID_SOLDIER2, 9, 1, SK_AnimationFactory.ID_NEW_SOLDIERENEMY01_STAND_SHOOT);
	[NonSerialized()]
	public static ModelEnemy KAMIKAZE = Create((_id++), ModelEnemyGroupEnum.GROUP_SIMPLE, 99, SK_EnemyFactory.ID_KAMIKAZE, 13, 3, SK_AnimationFactory.ID_KAMIKAZE_RUNNERENEMY01_IDLE);
	[NonSerialized()]
	public static ModelEnemy FLAMER = Create((_id++), ModelEnemyGroupEnum.GROUP_SIMPLE, 2, SK_EnemyFactory.ID_FLAMER, 16, 5, SK_AnimationFactory.ID_FLAMMERENEMY01_IDLE);
	[NonSerialized()]
	public static ModelEnemy ROCKET = Create((_id++), ModelEnemyGroupEnum.GROUP_SIMPLE, 99, SK_EnemyFactory.ID_ROCKET, 21, 2, SK_AnimationFactory.ID_ROCKET_RUNNERENEMY01_IDLE);
	[NonSerialized()]
	public static ModelEnemy SHIELD = Create((_id++), ModelEnemyGroupEnum.GROUP_SIMPLE, 2, SK_EnemyFactory.ID_SHIELD, 26, 6, SK_AnimationFactory.ID_SHIELD_STANDING);
	[NonSerialized()]
	public static ModelEnemy BOSS_HAMMER = Create((_id++), ModelEnemyGroupEnum.GROUP_BOSS, 4, SK_EnemyFactory.ID_BOSS_HAMMER, 1, 4, SK_AnimationFactory.ID_FX_HAMMER_STAND);
	[NonSerialized()]
	public static ModelEnemy BOSS_SHIELD = Create((_id++), ModelEnemyGroupEnum.GROUP_BOSS, 4, SK_EnemyFactory.ID_BOSS_SHIELD, 1, 4, SK_AnimationFactory.ID_FX_SHIELD_BOSS_STANDING);
	[NonSerialized()]
	public static ModelEnemy BOSS_SHOOTER = Create((_id++), ModelEnemyGroupEnum.GROUP_BOSS, 4, SK_EnemyFactory.ID_BOSS_SHOOTER, 1, 4, SK_AnimationFactory.ID_FX_SHOOTER_BOSS_STAND);

	public static ModelEnemy Create(int id, ModelEnemyGroup enemyGroup, int maxOnScreen, int enemyFactoryInstance, int level, int frameWhenDying, int animIdle)
	{
		ModelEnemy _me = new ModelEnemy(id, enemyGroup, maxOnScreen, enemyFactoryInstance, level, frameWhenDying, animIdle);
		ModelEnemyEnum.ALL.push(_me);
		return _me;
	}

	/// <summary>
	/// Returns the first registered enemy whose id equals the argument, or the NULL sentinel. It
	/// never returns null.
	/// </summary>
	public static ModelEnemy GetFromId(int id)
	{
		for (int i = 0; i < ModelEnemyEnum.ALL.length; i++)
		{
			ModelEnemy _scan = (ModelEnemyEnum.ALL[i] as ModelEnemy);
			if (id == _scan.id)
			{
				return _scan;
			}
		}
		return ModelEnemyEnum.NULL;
	}

	/// <summary>
	/// Matches on the enemy-factory id rather than the model id. The first match in declaration
	/// order wins.
	/// </summary>
	public static ModelEnemy GetFromEnemyInstance(int instance)
	{
		for (int i = 0; i < ModelEnemyEnum.ALL.length; i++)
		{
			ModelEnemy _scan = (ModelEnemyEnum.ALL[i] as ModelEnemy);
			if (instance == _scan.enemyFactoryInstance)
			{
				return _scan;
			}
		}
		return ModelEnemyEnum.NULL;
	}

	/// <summary>
	/// After all entries are initialized this is 11, one past the highest id handed out.
	/// </summary>
	public static int GetNum()
	{
		return _id;
    }

    /// <summary>
    /// No randomness here. It returns every non-boss enemy whose level is at most the wave, in
    /// declaration order. Example: wave 6 gives SOLDIER (1), BLADE (2) and RUNNER (6). The bosses
    /// have level 1 but are skipped by the group check, and wave 0 yields an empty array.
    /// </summary>
    public static UnityScript.Lang.Array GetRandomFromLvl(int wave)
    {
		UnityScript.Lang.Array _r = new UnityScript.Lang.Array();
		for (int i = 0; i < ModelEnemyEnum.ALL.length; i++)
		{
			ModelEnemy _e = (ModelEnemyEnum.ALL[i] as ModelEnemy);
			if (_e.level > wave)
			{
				continue;
			}
			//minion
			if (_e.groupType.id == ModelEnemyGroupEnum.GROUP_BOSS.id)
			{
				continue;
			}
			_r.push(_e);
		}
		return _r;
    }
}
