/*
 * Drives a standing gunner whose aim is fixed pointing left (-1, 0) in every mode. After an
 * initial heading toward the destination, running mode steers there, attacking holds still with
 * the trigger held, and standing holds still with it released. Dying stops motion, and hit mode
 * zeroes horizontal movement after its first frame.
 */
using System;
using UnityEngine;
#pragma warning disable

[System.Serializable]
public class BehaviorFlamer : Behavior
{
  private EnemyGunnerStanding _actor;
  
  override public void Init(MetaObject metaObject, Game context)
  {
    base.Init(metaObject, context);
    _actor = null;
  }

  override public void Control(Game context, IControllable obj)
  {
    base.Control(context, obj);

    // On the first call only, this caches the actor and sets an initial heading toward the
    // destination.
    if (_actor == null)
    {
      _actor = (obj as EnemyGunnerStanding);
      _actor.handleMove.x = _actor.destination.x - _actor.px;
      _actor.handleMove.y = _actor.destination.y - _actor.py;
      _actor.handleMove.normalize(1);
    }
    
		if (_actor.mode == Enemy.ENEMY_STANDING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
      _actor.handleShoot = false;
    }
    else if (_actor.mode == Enemy.ENEMY_ATTACKING_MODE)
    {
      _actor.handleShoot = true;
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
    }
    else if (_actor.mode == Enemy.ENEMY_DYING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
    }
    else if (_actor.mode == Enemy.ENEMY_HIT_MODE)
    {
      if (_actor.firstHitFrame) {
      
      } else 
        _actor.handleMove.x = 0;
    }
    else if (_actor.mode == Enemy.ENEMY_RUNNING_MODE)
    {
      _actor.handleMove.x = _actor.destination.x - _actor.px;
      _actor.handleMove.y = _actor.destination.y - _actor.py;
      _actor.handleMove.normalize(1);
    }

    _actor.handleAim.x = -1;
    _actor.handleAim.y = 0;

  }
}
