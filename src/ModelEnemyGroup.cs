/*
 * Enemy category that carries only the id inherited from ModelObject; ModelEnemyGroupEnum defines
 * the instances.
 */
using System;
using UnityEngine;

[Serializable()]
public class ModelEnemyGroup : ModelObject
{
	public ModelEnemyGroup(int id) : base(id)
	{
	}
}
