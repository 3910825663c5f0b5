/*
 * Drives a standing gunner that shoots while attacking and aims at the first player on every call.
 * Running mode normalizes the destination heading and then forces the horizontal component to -1,
 * so it always runs left.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorKamikaze : Behavior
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
      // The initial heading is set once, when the actor is first cached.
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
      // Example: if normalizing gives (0.6, 0.8), the result becomes (-1, 0.8), so only the
      // vertical part follows the destination.
      _actor.handleMove.x = -1;
    }

    // The aim is recomputed every frame, in every mode.
    Actor player = context.GetPlayer1();
    _actor.handleAim.x = player.px - _actor.px;
    _actor.handleAim.y = player.py - _actor.py;
    // Normalizing keeps only the direction toward the player, not the distance.
    _actor.handleAim.normalize(1);
  }
}
