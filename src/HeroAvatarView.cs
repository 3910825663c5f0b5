using System;
using UnityScript.Lang;

/// <summary>
/// Drives the hero's sub-clips by looking each part up by class name on every access, so parts
/// always come from the current animation clip and nothing is cached.
/// </summary>
[Serializable]
public class HeroAvatarView : AnimationView
{
	/// <summary>
	/// Asset ids for FlashGroup. ARMOR_ASSET has no initializer, so it is 0. Only ids 0 to 4 make
	/// anything blink.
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
	/// One-update latch. Shoot sets it, and the next Update shows the firing frame (2) once, then
	/// goes back to frame 1.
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
		HeroAvatarView heroAvatarView = this;
		// One degree per frame, truncated. For example, 90.0 gives frame 90 and 45.7 gives frame
		// 45.
		int num = (int)(180.0 * rot / 180.0);
		if (heroAvatarView.torso != null)
		{
			heroAvatarView.torso.gotoAndStop(num);
		}
	}

	public override void Update()
	{
		HeroAvatarView heroAvatarView = this;
		base.Update();
		// Without a torso clip, any pending shot is dropped, so it cannot fire later once a torso
		// appears.
		if (heroAvatarView.torso != null)
		{
			if (_inShoot)
			{
				_inShoot = false;
				heroAvatarView.gun.gotoAndStop(2);
				heroAvatarView.handVise1.gotoAndStop(2);
				heroAvatarView.handVise2.gotoAndStop(2);
				heroAvatarView.armVise1.gotoAndStop(2);
				heroAvatarView.armVise2.gotoAndStop(2);
			}
			else
			{
				heroAvatarView.gun.gotoAndStop(1);
				heroAvatarView.handVise1.gotoAndStop(1);
				heroAvatarView.handVise2.gotoAndStop(1);
				heroAvatarView.armVise1.gotoAndStop(1);
				heroAvatarView.armVise2.gotoAndStop(1);
			}
		}
		else
		{
			_inShoot = false;
		}
	}

	public virtual void SetTransitionAnim(int idAnimTransition, int idAnimAfter)
	{
		// The after-animation is queued as an end callback. Its id travels as a one-int array that
		// SetLegAnimCallable reads back from args[0].
		SetLegAnim(idAnimTransition);
		((AnimationView)this).anim.AddEndCallback(new Callback(new SetLegAnimCallable(this), this, (UnityScript.Lang.Array)(System.Array)new int[1] { idAnimAfter }));
	}

	public virtual void SetLegAnim(int idAnim)
	{
		SetAnim(idAnim);
		// Resets the torso to frame 90. The part getters read from the current anim, so Refresh
		// must apply the equipment frames again after any change.
		SetRotation(90.0);
		Refresh();
	}

	public override void Refresh()
	{
		HeroAvatarView heroAvatarView = this;
		base.Refresh();
		// Every part getter dereferences anim, so nothing is applied until an animation exists.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(((AnimationView)heroAvatarView).anim, null))
		{
			return;
		}
		MetaHeroProgress metaHeroProgress = SK_GameProgress.getGameProgess().metaHeroProgress;
		heroAvatarView.gunBody.gotoAndStop(metaHeroProgress.ingameGunBodyVisual);
		heroAvatarView.gunMag.gotoAndStop(metaHeroProgress.ingameGunMagsVisual);
		heroAvatarView.gunCanon.gotoAndStop(metaHeroProgress.ingameGunCanonVisual);
		heroAvatarView.backpack.gotoAndStop(metaHeroProgress.ingameBackpack);
		// One armor frame is shared by all hands, arms, body, head, shoulders, legs and feet.
		heroAvatarView.handType1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.handType2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.armType1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.armType2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.body.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.head.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.shoulder1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.shoulder2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.legs1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.legs2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.feet1.gotoAndStop(metaHeroProgress.ingameArmorVisual);
		heroAvatarView.feet2.gotoAndStop(metaHeroProgress.ingameArmorVisual);
	}

	public override void SetAnim(int idAnim)
	{
		// Asking for the animation already running does not call base.SetAnim, so the running
		// animation is left as it is.
		if (idAnim != ((AnimationView)this).animId)
		{
			base.SetAnim(idAnim);
		}
	}

	public virtual void FlashGroup(int assetID)
	{
		HeroAvatarView heroAvatarView = this;
		// The checks are independent ifs on one id, so at most one group blinks per call.
		if (assetID == ARMOR_ASSET)
		{
			UIEffectBlinking.Create(heroAvatarView.handType1, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.handType2, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.armType1, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.armType2, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.body, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.head, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.shoulder1, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.shoulder2, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.legs1, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.legs2, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.feet1, 30, 16777215u);
			UIEffectBlinking.Create(heroAvatarView.feet2, 30, 16777215u);
		}
		if (assetID == BACKPACK_ASSET)
		{
			UIEffectBlinking.Create(heroAvatarView.backpack, 30, 16777215u);
		}
		if (assetID == GUN_CANON_ASSET)
		{
			UIEffectBlinking.Create(heroAvatarView.gunCanon, 30, 16777215u);
		}
		if (assetID == GUN_BODY_ASSET)
		{
			UIEffectBlinking.Create(heroAvatarView.gunBody, 30, 16777215u);
		}
		if (assetID == GUN_MAGS_ASSET)
		{
			UIEffectBlinking.Create(heroAvatarView.gunMag, 30, 16777215u);
		}
	}

	public virtual MovieClip gunCanonEnd
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			// Returns null unless the torso, gun type and muzzle clips all exist. Callers must
			// handle null.
			return (heroAvatarView.torso != null && heroAvatarView.gunType != null && heroAvatarView.gunEnd != null) ? heroAvatarView.gunEnd : null;
		}
	}

	private MovieClip torso
	{
		get
		{
			return ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_TORSO_VISE") as MovieClip;
		}
	}

	private MovieClip gun
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			// With a torso the part is searched inside it; without one, it is searched directly in
			// anim under a different class name.
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_188") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_GUN_VISE")) as MovieClip;
		}
	}

	private MovieClip gunType
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.gun).getChildByClassName("HERO_GUNTYPE") as MovieClip;
		}
	}

	private MovieClip gunBody
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.gunType).getChildByClassName("HERO_GUN_BODY") as MovieClip;
		}
	}

	private MovieClip gunMag
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.gunType).getChildByClassName("HERO_GUN_MAG") as MovieClip;
		}
	}

	private MovieClip gunCanon
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.gunType).getChildByClassName("HERO_GUN_CANON") as MovieClip;
		}
	}

	private MovieClip gunEnd
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.gunType).getChildByName("gunEnd") as MovieClip;
		}
	}

	private MovieClip handVise1
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_189") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_HAND01_VISE")) as MovieClip;
		}
	}

	private MovieClip handType1
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.handVise1).getChildByClassName("HERO_HAND_TYPE") as MovieClip;
		}
	}

	private MovieClip handVise2
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_190") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_HAND02_VISE")) as MovieClip;
		}
	}

	private MovieClip handType2
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.handVise2).getChildByClassName("HERO_HAND02_TYPE") as MovieClip;
		}
	}

	private MovieClip armVise1
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_187") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_ARM01_VISE")) as MovieClip;
		}
	}

	private MovieClip armType1
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.armVise1).getChildByClassName("HERO_ARM01_TYPE") as MovieClip;
		}
	}

	private MovieClip armVise2
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_194") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_ARM02_VISE")) as MovieClip;
		}
	}

	private MovieClip armType2
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((DisplayObjectContainer)heroAvatarView.armVise2).getChildByClassName("HERO_ARM01_TYPE") as MovieClip;
		}
	}

	private MovieClip backpack
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			// The class name is the same on both paths; only the parent searched differs.
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_BACKPACK") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_BACKPACK")) as MovieClip;
		}
	}

	private MovieClip body
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_BODY") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_BODY")) as MovieClip;
		}
	}

	private MovieClip head
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_HEAD") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_HEAD")) as MovieClip;
		}
	}

	private MovieClip shoulder1
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_SHOULDER01") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_SHOULDER01")) as MovieClip;
		}
	}

	private MovieClip shoulder2
	{
		get
		{
			HeroAvatarView heroAvatarView = this;
			return ((heroAvatarView.torso == null) ? ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_SHOULDER02") : ((DisplayObjectContainer)heroAvatarView.torso).getChildByClassName("HERO_SHOULDER02")) as MovieClip;
		}
	}

	private MovieClip legs1
	{
		get
		{
			// Legs and feet always live directly in anim, whether or not a torso exists.
			return ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_LEG_01") as MovieClip;
		}
	}

	private MovieClip legs2
	{
		get
		{
			return ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_LEG_02") as MovieClip;
		}
	}

	private MovieClip feet1
	{
		get
		{
			return ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_FEET_01") as MovieClip;
		}
	}

	private MovieClip feet2
	{
		get
		{
			return ((DisplayObjectContainer)((AnimationView)this).anim).getChildByClassName("HERO_FEET_02") as MovieClip;
		}
	}

	/// <summary>
	/// Adapter that lets an end callback call SetLegAnim with the id passed in args[0].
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
			_view.SetLegAnim(Convert.ToInt32(args[0]));
			return null;
		}
	}
}
