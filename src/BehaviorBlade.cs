/*
 * Steers a melee enemy each frame by writing its move vector and shoot flag according to its
 * current mode. Running mode steers toward the destination, attacking mode fires once when a
 * speed-scaled counter reaches the actor's attacking frame, and dying or hit modes stop movement.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorBlade : Behavior
{
  private Point destination;
  private EnemyMelee _actor;
  private float _frameOfAttack;
  private bool _hasAtked;

  override public void Init(MetaObject metaObject, Game context)
  {
    base.Init(metaObject, context);
    _frameOfAttack = 1;
    _actor = null;
    _hasAtked = false;
  }

  override public void Control(Game context, IControllable obj)
  {
    base.Control(context, obj);
    
    // The actor is cached on the first call, and later calls ignore obj.
    if (_actor == null)
      _actor = (obj as EnemyMelee);

    if (_actor.atDestination)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
    }

    if (_actor.mode == Enemy.ENEMY_RUNNING_MODE)
    {
      if (_actor.inFormation)
      {
        _actor.handleMove.x = _actor.destination.x - _actor.px;
        _actor.handleMove.y = _actor.destination.y - _actor.py;
      }
      else
      {
        _actor.handleMove.x = _actor.destination.x - _actor.px;
        _actor.handleMove.y = _actor.destination.y - _actor.py;

      }

      _actor.handleMove.normalize(1);
    }
    else if (_actor.mode == Enemy.ENEMY_ATTACKING_MODE)
    {
      if (_actor.haveChangedMode)
      {
        // A mode change restarts the count, so each attack phase shoots at most once.
        _frameOfAttack = 1;
        _hasAtked = false;
      }

      // Example: with attackingFrame 3 and speed 1, counts 1 and 2 clear handleShoot. Count 3 sets
      // it if the actor is at its destination, and after that _hasAtked keeps it cleared.
      if (!_hasAtked && _frameOfAttack >= _actor.attackingFrame)
      {
        if (_actor.atDestination)
          _actor.handleShoot = true;
        _frameOfAttack += 1 * SK_Game.instance.speedManager.GetSpeed();
        _hasAtked = true;
      }
      else
      {
        _actor.handleShoot = false;
        _frameOfAttack += 1 * SK_Game.instance.speedManager.GetSpeed();
      }
    }
    else if (_actor.mode == Enemy.ENEMY_DYING_MODE)
    {
      _actor.handleMove.x = 0;
      _actor.handleMove.y = 0;
    }

    if (_actor.mode == Enemy.ENEMY_HIT_MODE)
    {
      if (_actor.firstHitFrame)
      {
        return;
      }
      _actor.handleMove.x = 0;
    }
  }
}
