/*
 * Steers a hammer boss each frame by writing its move vector and shoot flag according to its mode.
 * In attacking mode it watches the renderer's animation. Each time the current frame equals the
 * attacking frame, it fires and, while shots remain, rewinds the animation to frame 1 to repeat
 * the swing. The nShot property exposes the remaining count.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BehaviorBossHammer : Behavior
{
  private BossHammer _actor;
  private int _nShot;
  private bool _hasAtked;

  override public void Init(MetaObject metaObject, Game context)
  {
    base.Init(metaObject, context);
    _actor = null;
    _nShot = 7;
  }

  override public void Control(Game context, IControllable obj)
  {
    base.Control(context, obj);

    if (_actor == null)
      _actor = (obj as BossHammer);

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
      // A mode change refills the shot budget to seven.
      if (_actor.haveChangedMode)
      {
        _hasAtked = false;
        _nShot = 7;
      }

      if (_actor.enemyRenderer.enemyView.anim.currentFrame == _actor.attackingFrame)
      {
        if (_actor.atDestination)
          _actor.handleShoot = true;

        // Example: starting from 7, the first seven arrivals at the attacking frame shoot and
        // rewind. The eighth finds 0 and clears handleShoot, and the animation is no longer
        // rewound.
        if (_nShot > 0)
        {
          _actor.enemyRenderer.enemyView.anim.SetCurrentFrame(1);
          --_nShot;

        }
        else _actor.handleShoot = false;
      }
      else _actor.handleShoot = false;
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

  public int nShot
  {
    get { return _nShot; }
  }
}
