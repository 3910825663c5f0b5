/*
 * Renders the hero through a HeroAvatarView built on the hero's animation container, and forwards
 * Destroy and Refresh to it. Each Update reads the aim and shoot inputs, starts a stand-up or
 * crouch transition, then updates the avatar and turns its torso.
 */
using System;

[Serializable]
public class HeroView : ObjectView
{
	private HeroAvatarView _heroAvatar;

	private Hero _hero;

	public HeroView(Hero hero)
		: base(hero.animationContainer)
	{
		_heroAvatar = new HeroAvatarView(hero.animationContainer);
		// Unlike HeroRenderer, this view starts crouched.
		_heroAvatar.SetAnim(SK_AnimationFactory.ID_HERO_CROUCH);
		_hero = hero;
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

	public override void Update()
	{
		base.Update();
		// A GetRotation result of 0 gives torso frame 90.
		float rotation = EquationVecto.GetRotation(_hero.handleAim.x, 0f, _hero.handleAim.y, 0f) + 90f;
		// Holding shoot while crouched stands up and then shoots. Releasing it while shooting
		// crouches down, then idles.
		if (_hero.handleShoot)
		{
			// CROUCH_UP is not checked, so holding shoot does not restart a stand-up already under
			// way.
			if (_heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH_IDLE || _heroAvatar.animId == SK_AnimationFactory.ID_HERO_CROUCH)
			{
				_heroAvatar.SetTransitionAnim(SK_AnimationFactory.ID_HERO_CROUCH_UP, SK_AnimationFactory.ID_HERO_SHOOTING);
			}
		}
		else if (_heroAvatar.animId == SK_AnimationFactory.ID_HERO_SHOOTING)
		{
			_heroAvatar.SetTransitionAnim(SK_AnimationFactory.ID_HERO_CROUCH, SK_AnimationFactory.ID_HERO_CROUCH_IDLE);
		}
		_heroAvatar.Update();
		// Runs after the avatar update, so the aim overrides the frame-90 reset from any
		// transition started this frame.
		_heroAvatar.SetRotation(rotation);
	}

	public virtual bool canShoot
	{
		get
		{
			return _heroAvatar.animId == SK_AnimationFactory.ID_HERO_SHOOTING;
		}
	}

	public virtual HeroAvatarView heroAvatar
	{
		get
		{
			return _heroAvatar;
		}
	}
}
