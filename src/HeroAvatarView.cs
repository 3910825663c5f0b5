/*
 * Drives a hero's layered movie-clip avatar. It picks a body animation, turns the torso to an aim
 * angle by frame number, shows a one-update firing pose, and sets each armor, backpack and gun
 * part to the frame chosen in the saved hero progress. Parts are looked up by child class name on
 * every access. They are found under the torso clip when the current animation has one, and
 * straight under the animation otherwise. Leg animations are chained by end callbacks, and each
 * leg change re-applies rotation and part frames through Refresh.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class HeroAvatarView : AnimationView
{
	/// <summary>
	/// Asset group ids read by FlashGroup; ARMOR_ASSET has no initializer, so it is 0.
	/// </summary>
	public static int ARMOR_ASSET;

	public static int BACKPACK_ASSET = 1;

	public static int GUN_CANON_ASSET = 2;

	public static int GUN_BODY_ASSET = 3;

	public static int GUN_MAGS_ASSET = 4;

	public static int GUN_ASSET = 5;

	public static int GUNANIM_ASSET = 6;

	public static int TORSO_ASSET = 7;

	/// <summary>
	/// Set by Shoot and cleared by the next Update, so the firing pose lasts one update.
	/// </summary>
	private bool _inShoot = false;

	public HeroAvatarView(MovieClip visual)
		: base(visual)
	{
	}

	public virtual void Shoot()
	{
		_inShoot = true;
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	public virtual void SetRotation(double rot)
	{
		// 180 * rot / 180 equals rot, so the frame is the angle truncated toward zero: 90.0 gives
		// frame 90, and 123.7 gives 123.
		int frame = (int)(180.0 * rot / 180.0);
		if (torso != null)
		{
			torso.gotoAndStop(frame);
		}
	}

	public override void Update()
	{
		base.Update();
		// Poses apply only to animations with a torso; without one, a pending shot is dropped
		// rather than kept.
		if (torso != null)
		{
			if (_inShoot)
			{
				_inShoot = false;
				// Frame 2 is shown on the update right after Shoot and frame 1 on every other
				// update; all five parts switch together.
				gun.gotoAndStop(2);
				handVise1.gotoAndStop(2);
				handVise2.gotoAndStop(2);
				armVise1.gotoAndStop(2);
				armVise2.gotoAndStop(2);
			}
			else
			{
				gun.gotoAndStop(1);
				handVise1.gotoAndStop(1);
				handVise2.gotoAndStop(1);
				armVise1.gotoAndStop(1);
				armVise2.gotoAndStop(1);
			}
		}
		else
		{
			_inShoot = false;
		}
	}

	public virtual void SetTransitionAnim(int idAnimTransition, int idAnimAfter)
	{
		SetLegAnim(idAnimTransition);
		// The follow-up id travels as the single callback argument, and SetLegAnimCallable reads
		// it back as args[0] when the transition ends.
		anim.AddEndCallback(new Callback(new SetLegAnimCallable(this), this, (UnityScript.Lang.Array)new int[1] { idAnimAfter }));
	}

	public virtual void SetLegAnim(int idAnim)
	{
		// Rotation is reset to 90 and Refresh re-applies the part frames, since the part getters
		// look up children under the current animation.
		SetAnim(idAnim);
		SetRotation(90.0);
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		// Every part getter reads from anim, so nothing can be set while no animation is loaded.
		if (anim == null)
		{
			return;
		}
		// One armor frame index is shared by hands, arms, body, head, shoulders, legs and feet;
		// the gun parts and backpack each have their own.
		MetaHeroProgress metaHeroProgress = SK_GameProgress.getGameProgess().metaHeroProgress;
		gunBody.gotoAndStop(metaHeroProgress.ingameGunBodyVisual);
		gunMag.gotoAndStop(metaHeroProgress.ingameGunMagsVisual);
		gunCanon.gotoAndStop(metaHeroProgress.ingameGunCanonVisual);
		backpack.gotoAndStop(metaHeroProgress.ingameBackpack);
		handType1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		handType2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		armType1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		armType2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		body.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		head.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		shoulder1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		shoulder2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		legs1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		legs2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		feet1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		feet2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
	}

	public override void SetAnim(int idAnim)
	{
		// Setting the id that is already current never reaches base.SetAnim.
		if (idAnim != animId)
		{
			base.SetAnim(idAnim);
		}
	}

	public virtual void FlashGroup(int assetID)
	{
		// Armor blinks every armor part at once, while the other handled groups blink one part
		// each. GUN_ASSET, GUNANIM_ASSET and TORSO_ASSET match no branch, so nothing blinks for
		// them.
		if (assetID == ARMOR_ASSET)
		{
			UIEffectBlinking.Create(handType1, 30, 16777215u);
			UIEffectBlinking.Create(handType2, 30, 16777215u);
			UIEffectBlinking.Create(armType1, 30, 16777215u);
			UIEffectBlinking.Create(armType2, 30, 16777215u);
			UIEffectBlinking.Create(body, 30, 16777215u);
			UIEffectBlinking.Create(head, 30, 16777215u);
			UIEffectBlinking.Create(shoulder1, 30, 16777215u);
			UIEffectBlinking.Create(shoulder2, 30, 16777215u);
			UIEffectBlinking.Create(legs1, 30, 16777215u);
			UIEffectBlinking.Create(legs2, 30, 16777215u);
			UIEffectBlinking.Create(feet1, 30, 16777215u);
			UIEffectBlinking.Create(feet2, 30, 16777215u);
		}
		if (assetID == BACKPACK_ASSET)
		{
			UIEffectBlinking.Create(backpack, 30, 16777215u);
		}
		if (assetID == GUN_CANON_ASSET)
		{
			UIEffectBlinking.Create(gunCanon, 30, 16777215u);
		}
		if (assetID == GUN_BODY_ASSET)
		{
			UIEffectBlinking.Create(gunBody, 30, 16777215u);
		}
		if (assetID == GUN_MAGS_ASSET)
		{
			UIEffectBlinking.Create(gunMag, 30, 16777215u);
		}
	}

	public virtual MovieClip gunCanonEnd
	{
		get
		{
			// Null unless the torso, gun type and gunEnd clips are all found; with no torso it is
			// always null.
			return (torso != null && gunType != null && gunEnd != null) ? gunEnd : null;
		}
	}

	private MovieClip torso
	{
		get
		{
			// Its presence decides whether the other part getters look under the torso or under
			// the animation, and which class names they use.
			return anim.getChildByClassName("HERO_TORSO_VISE") as MovieClip;
		}
	}

	private MovieClip gun
	{
		get
		{
			// Without a torso, the gun, hands and arms come from differently named symbols
			// directly under the animation.
			return ((torso == null) ? anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_188") : torso.getChildByClassName("HERO_GUN_VISE")) as MovieClip;
		}
	}

	private MovieClip gunType
	{
		get
		{
			// Gun body, magazine, canon and gunEnd are all children of this clip.
			return gun.getChildByClassName("HERO_GUNTYPE") as MovieClip;
		}
	}

	private MovieClip gunBody
	{
		get
		{
			return gunType.getChildByClassName("HERO_GUN_BODY") as MovieClip;
		}
	}

	private MovieClip gunMag
	{
		get
		{
			return gunType.getChildByClassName("HERO_GUN_MAG") as MovieClip;
		}
	}

	private MovieClip gunCanon
	{
		get
		{
			return gunType.getChildByClassName("HERO_GUN_CANON") as MovieClip;
		}
	}

	private MovieClip gunEnd
	{
		get
		{
			return gunType.getChildByName("gunEnd") as MovieClip;
		}
	}

	private MovieClip handVise1
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_189") : torso.getChildByClassName("HERO_HAND01_VISE")) as MovieClip;
		}
	}

	private MovieClip handType1
	{
		get
		{
			return handVise1.getChildByClassName("HERO_HAND_TYPE") as MovieClip;
		}
	}

	private MovieClip handVise2
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_190") : torso.getChildByClassName("HERO_HAND02_VISE")) as MovieClip;
		}
	}

	private MovieClip handType2
	{
		get
		{
			return handVise2.getChildByClassName("HERO_HAND02_TYPE") as MovieClip;
		}
	}

	private MovieClip armVise1
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_187") : torso.getChildByClassName("HERO_ARM01_VISE")) as MovieClip;
		}
	}

	private MovieClip armType1
	{
		get
		{
			return armVise1.getChildByClassName("HERO_ARM01_TYPE") as MovieClip;
		}
	}

	private MovieClip armVise2
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_194") : torso.getChildByClassName("HERO_ARM02_VISE")) as MovieClip;
		}
	}

	private MovieClip armType2
	{
		get
		{
			return armVise2.getChildByClassName("HERO_ARM01_TYPE") as MovieClip;
		}
	}

	private MovieClip backpack
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("HERO_BACKPACK") : torso.getChildByClassName("HERO_BACKPACK")) as MovieClip;
		}
	}

	private MovieClip body
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("HERO_BODY") : torso.getChildByClassName("HERO_BODY")) as MovieClip;
		}
	}

	private MovieClip head
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("HERO_HEAD") : torso.getChildByClassName("HERO_HEAD")) as MovieClip;
		}
	}

	private MovieClip shoulder1
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("HERO_SHOULDER01") : torso.getChildByClassName("HERO_SHOULDER01")) as MovieClip;
		}
	}

	private MovieClip shoulder2
	{
		get
		{
			return ((torso == null) ? anim.getChildByClassName("HERO_SHOULDER02") : torso.getChildByClassName("HERO_SHOULDER02")) as MovieClip;
		}
	}

	private MovieClip legs1
	{
		get
		{
			// Legs and feet are always looked up under the animation, with or without a torso.
			return anim.getChildByClassName("HERO_LEG_01") as MovieClip;
		}
	}

	private MovieClip legs2
	{
		get
		{
			return anim.getChildByClassName("HERO_LEG_02") as MovieClip;
		}
	}

	private MovieClip feet1
	{
		get
		{
			return anim.getChildByClassName("HERO_FEET_01") as MovieClip;
		}
	}

	private MovieClip feet2
	{
		get
		{
			return anim.getChildByClassName("HERO_FEET_02") as MovieClip;
		}
	}

	/// <summary>
	/// Adapter that lets an animation end callback call SetLegAnim on the stored view.
	/// </summary>
	private class SetLegAnimCallable : Boo.Lang.ICallable
	{
		private HeroAvatarView _view;

		public SetLegAnimCallable(HeroAvatarView view)
		{
			_view = view;
		}

		public object Call(object[] args)
		{
			// Turns the int that SetTransitionAnim placed in the callback argument array back into
			// an int.
			_view.SetLegAnim(Convert.ToInt32(args[0]));
			return null;
		}
	}
}
