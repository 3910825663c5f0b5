/*
 * Drives a standing gunner that fires for as long as it is attacking, with its aim fixed pointing
 * left (-1, 0) rather than tracking a player. After an initial heading toward the destination,
 * running mode steers there, and standing, attacking and dying modes stop it. Hit mode zeroes
 * horizontal movement after its first frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorSoldier2 : Behavior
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
      if (_actor.firstHitFrame)
      {

      }
      else
        _actor.handleMove.x = 0;
    }
    else if (_actor.mode == Enemy.ENEMY_RUNNING_MODE)
    {
      _actor.handleMove.x = _actor.destination.x - _actor.px;
      _actor.handleMove.y = _actor.destination.y - _actor.py;
      _actor.handleMove.normalize(1);
    }

    // This is written after the mode branches, so the fixed aim applies in every mode.
    _actor.handleAim.x = -1;
    _actor.handleAim.y = 0;

  }
}
