/*
 * Drives a rocket enemy that holds the trigger while standing or attacking and releases it while
 * running. Its aim follows the player horizontally. While shooting, the vertical target is the
 * weapon's spotAimedY instead of the player's height, and both cases add 100 to the vertical
 * offset before normalizing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorRocket : Behavior
{
  private Rocket _actor;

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
      // The actor is cached once, with an initial heading toward the destination.
      _actor = (obj as Rocket);
      _actor.handleMove.x = _actor.destination.x - _actor.px;
      _actor.handleMove.y = _actor.destination.y - _actor.py;
      _actor.handleMove.normalize(1);
    }

    if (_actor.mode == Enemy.ENEMY_STANDING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
      _actor.handleShoot = true;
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
      _actor.handleShoot = false;
    }

    Actor player = context.GetPlayer1();
    // handleShoot here is the value set above on this call. Dying and hit modes leave it
    // unchanged, so in those modes it holds the previous call's value.
    if (_actor.handleShoot)
    {
      _actor.handleAim.x = player.px - _actor.px;
      _actor.handleAim.y = _actor.weaponAsRocket.spotAimedY - _actor.py;
    }
    else
    {
      _actor.handleAim.x = player.px - _actor.px;
      _actor.handleAim.y = player.py - _actor.py;
    }

    _actor.handleAim.y += 100;
    _actor.handleAim.normalize(1);
  }
}
