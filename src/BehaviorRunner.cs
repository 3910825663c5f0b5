/*
 * Drives a running gunner whose firing follows the actor's readyToShoot flag rather than its mode.
 * Standing, attacking and dying modes stop it, running steers toward the destination, and hit mode
 * zeroes horizontal movement after the first hit frame. In every mode it aims at the first player.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorRunner : Behavior
{
  private EnemyGunnerRunner _actor;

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
      _actor = (obj as EnemyGunnerRunner);
      _actor.handleMove.x = _actor.destination.x - _actor.px;
      _actor.handleMove.y = _actor.destination.y - _actor.py;
      _actor.handleMove.normalize(1);
    }

    // One condition covers the three modes that hold the actor in place.
    if (_actor.mode == Enemy.ENEMY_STANDING_MODE || _actor.mode == Enemy.ENEMY_ATTACKING_MODE || _actor.mode == Enemy.ENEMY_DYING_MODE)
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
    
    // The flag is copied on each call, so shooting stops as soon as readyToShoot clears.
    if (_actor.readyToShoot)
      _actor.handleShoot = true;
    else
      _actor.handleShoot = false;
    
    Actor player = context.GetPlayer1();
    _actor.handleAim.x = player.px - _actor.px;
    _actor.handleAim.y = player.py - _actor.py;
    _actor.handleAim.normalize(1);
  }
}
