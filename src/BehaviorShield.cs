/*
 * Drives a shield gunner that shoots at most once per arm cycle while attacking. The _hasShot
 * latch resets while armFrame is below 33 and fires the first time armFrame lies in 33 to 39. Hit
 * and pushed modes share one branch, and the aim targets the first player with a vertical offset
 * of 20.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorShield : Behavior
{
  private EnemyShieldGunner _actor;
  /// <summary>
  /// This is true once the current arm cycle has fired, and it blocks repeat shots. It is cleared
  /// outside attacking mode and on mode changes.
  /// </summary>
  private bool _hasShot;

  override public void Init(MetaObject metaObject, Game context)
  {
    base.Init(metaObject, context);
    _actor = null;
    _hasShot = false;
  }

  override public void Control(Game context, IControllable obj)
  {
    base.Control(context, obj);

    if (_actor == null)
    {
      _actor = (obj as EnemyShieldGunner);
      _actor.handleMove.x = _actor.destination.x - _actor.px;
      _actor.handleMove.y = _actor.destination.y - _actor.py;
      _actor.handleMove.normalize(1);
    }

    if (_actor.mode != Enemy.ENEMY_ATTACKING_MODE)
      _hasShot = false;

    if (_actor.mode == Enemy.ENEMY_STANDING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
      _actor.handleShoot = false;
      _hasShot = false;
    }
    else if (_actor.mode == Enemy.ENEMY_ATTACKING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
      if (_actor.haveChangedMode)
        _hasShot = false;


      if (_actor.armFrame < 33)
        _hasShot = false;
      
      // Example: armFrame 30 clears the latch, 34 fires, and 35 to 39 skip because the latch is
      // set. If the arm drops below 33 again, the next window fires again.
      if (!_hasShot && _actor.armFrame >= 33 && _actor.armFrame < 40)
      {
        _actor.handleShoot = true;
        _hasShot = true;
      }
      else
        _actor.handleShoot = false;
    }
    else if (_actor.mode == Enemy.ENEMY_DYING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
      _hasShot = false;
    }
    else if (_actor.mode == Enemy.ENEMY_HIT_MODE || _actor.mode == EnemyShieldGunner.ENEMY_PUSHED_MODE)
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

    Actor player = context.GetPlayer1();
    _actor.handleAim.x = player.px - _actor.px;
    _actor.handleAim.y = player.py - _actor.py;
    _actor.handleAim.y += 20;
    _actor.handleAim.normalize(1);
  }
}
