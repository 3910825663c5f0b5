/*
 * Passes the game context and behavior factory straight to the base BehaviorManager constructor.
 */
using UnityEngine;
using System;

[Serializable]
public class SK_BehaviorManager : BehaviorManager {

	public	SK_BehaviorManager	(Game context, BehaviorFactory behaviorFactory) : base(context, behaviorFactory)
	{
	}
	

}
