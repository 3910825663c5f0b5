/*
 * Links a Hero's input state to its avatar. Each Update aims the torso and swaps between the
 * shooting and crouched animations as the shoot input changes. Roll and the three powers play
 * one-off leg animations whose end callbacks lead back to crouching. The avatar's current
 * animation id also answers whether the hero can roll, shoot or be hit.
 */
using System;

[Serializable]
public class HeroRenderer : ObjectView
{
	private HeroAvatarView _heroAvatar;

	private Hero _hero;

	private bool _rolling;

	public HeroRenderer(Hero hero)
		: base(hero.animationContainer)
	{
		// The avatar shares the hero's animation container with the base view and starts in the
		// shooting animation.
		_heroAvatar = new HeroAvatarView(hero.animationContainer);
		_heroAvatar.SetAnim(SK_AnimationFactory.ID_HERO_SHOOTING);
		_hero = hero;
		_rolling = false;
	}

	public override void Destroy()
	{
		base.Destroy();
		_heroAvatar.Destroy();
	}

	public override void Refresh()
	{
		base.Refresh();
		_heroAvatar.Refresh();
	}

	public virtual void Shoot()
	{
		_heroAvatar.Shoot();
	}

	public virtual void Roll(bool b)
	{
		if (b)
		{
			_heroAvatar.SetLegAnim(SK_AnimationFactory.ID_HERO_ROLLING);
			// When the roll ends, OnRollEnd calls Roll(false), which settles in crouch idle and
			// clears _rolling.
			_heroAvatar.anim.AddEndCallback(new Callback(new MethodCallable(OnRollEnd), this, null));
		}
		else
		{
			_heroAvatar.SetLegAnim(SK_AnimationFactory.ID_HERO_CROUCH_IDLE);
		}
		_rolling = b;
	}

	private void OnRollEnd()
	{
		Roll(false);
	}

	public virtual void Idle()
	{
	}

	private void powerCallback()
	{
		// Runs when a power animation ends: shooting is allowed again, and the hero crouches and
		// then idles crouched.
		_hero.canHeroShoot = true;
		_rolling = false;
		_heroAvatar.SetTransitionAnim(SK_AnimationFactory.ID_HERO_CROUCH, SK_AnimationFactory.ID_HERO_CROUCH_IDLE);
	}

	public virtual void GrenadePower()
	{
		_heroAvatar.SetLegAnim(SK_AnimationFactory.ID_HERO_SPECIAL02);
		_heroAvatar.anim.AddEndCallback(new Callback(new MethodCallable(powerCallback), this, (UnityScript.Lang.Array)new object[0]));
	}

	public virtual void HealthPower()
	{
		_heroAvatar.SetLegAnim(SK_AnimationFactory.ID_HERO_SPECIAL03);
		_heroAvatar.anim.AddEndCallback(new Callback(new MethodCallable(powerCallback), this, (UnityScript.Lang.Array)new object[0]));
		// The heal effect is placed at the hero's position, truncated to ints.
		SK_Game.getinstance().gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_HEAL, GameEffectContainerId.ABOVE, (int)_hero.px, (int)_hero.py, SK_Game.getinstance().actionLayer.metaLayer);
	}

	public virtual void EMPPower()
	{
		_heroAvatar.SetLegAnim(SK_AnimationFactory.ID_HERO_SPECIAL01);
		_heroAvatar.anim.AddEndCallback(new Callback(new MethodCallable(powerCallback), this, (UnityScript.Lang.Array)new object[0]));
	}

	public override void Update()
	{
		base.Update();
		float rotation = EquationVecto.GetRotation(_hero.handleAim.x, 0f, _hero.handleAim.y, 0f) + 90f;
		// While rolling, input is ignored and the roll's end callback decides the next animation.
		if (!_rolling)
		{
			if (_hero.handleShoot)
			{
				// Shoot input from a crouch stands up and then shoots, while releasing it during
				// shooting crouches and then idles. During CROUCH_UP neither branch matches, so
				// any change waits for that transition to finish.
				if (_heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH_IDLE || _heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH)
				{
					_heroAvatar.SetTransitionAnim(SK_AnimationFactory.ID_HERO_CROUCH_UP, SK_AnimationFactory.ID_HERO_SHOOTING);
				}
			}
			else if (_heroAvatar.animId == SK_AnimationFactory.ID_HERO_SHOOTING)
			{
				_heroAvatar.SetTransitionAnim(SK_AnimationFactory.ID_HERO_CROUCH, SK_AnimationFactory.ID_HERO_CROUCH_IDLE);
			}
		}
		_heroAvatar.Update();
		// Set after the avatar update, so it overrides the 90 applied by any SetLegAnim in this
		// frame.
		_heroAvatar.SetRotation(rotation);
	}

	public virtual bool canRoll
	{
		get
		{
			return _heroAvatar.animId == SK_AnimationFactory.ID_HERO_SHOOTING
				|| _heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH
				|| _heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH_UP
				|| _heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH_IDLE;
		}
	}

	public virtual bool canShoot
	{
		get
		{
			return _heroAvatar.animId == SK_AnimationFactory.ID_HERO_SHOOTING;
		}
	}

	public virtual bool canBeHit
	{
		get
		{
			return _heroAvatar.animId == SK_AnimationFactory.ID_HERO_SHOOTING;
		}
	}

	public virtual bool isCrouched
	{
		get
		{
			return _heroAvatar.animId != SK_AnimationFactory.ID_HERO_SHOOTING;
		}
	}

	public virtual HeroAvatarView heroAvatar
	{
		get
		{
			return _heroAvatar;
		}
	}

	private class MethodCallable : Boo.Lang.ICallable
	{
		private Action _method;

		public MethodCallable(Action method)
		{
			_method = method;
		}

		public object Call(object[] args)
		{
			_method();
			return null;
		}
	}
}
