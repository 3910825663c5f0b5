/*
 * Static registry of enemy groups. Initializers run in textual order, giving GROUP_SIMPLE id 0,
 * GROUP_BURST 1 and GROUP_BOSS 2. NULL has id -1 and is not added to ALL.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
 public class ModelEnemyGroupEnum
{
	[NonSerialized()]
	private static int _id;
	[NonSerialized()]
	public static UnityScript.Lang.Array ALL = new UnityScript.Lang.Array();
	[NonSerialized()]
	public static ModelEnemyGroup NULL = new ModelEnemyGroup(-1);

	[NonSerialized()]
	public static ModelEnemyGroup GROUP_SIMPLE = Create((_id++));
	[NonSerialized()]
	public static ModelEnemyGroup GROUP_BURST = Create((_id++));
	[NonSerialized()]
	public static ModelEnemyGroup GROUP_BOSS = Create((_id++));

	public static ModelEnemyGroup Create(int id)
	{
		ModelEnemyGroup _mc = new ModelEnemyGroup(id);
		ModelEnemyGroupEnum.ALL.push(_mc);
		return _mc;
	}

	/// <summary>
	/// Linear scan by id. It returns the NULL sentinel instead of null when no group matches.
	/// </summary>
	public static ModelEnemyGroup GetFromId(int id)
	{
		for (int i = 0; i < ModelEnemyGroupEnum.ALL.length; i++)
		{
			ModelEnemyGroup _scan = (ModelEnemyGroupEnum.ALL[i] as ModelEnemyGroup);
			if (id == _scan.id)
			{
				return _scan;
			}
		}
		return ModelEnemyGroupEnum.NULL;
	}

	public static int GetNum()
	{
		return _id;
	}
}
