/*
 * A pickup actor that lives for a timed span, then fades out and removes itself. A hit by player
 * 1's ammo collects it, unless that ammo is normal ammo that has already hit, and subclasses give
 * the reward in Collect.
 */
using System;
using UnityEngine;
[Serializable]
public class SK_Item : SK_Actor {
	private FlashAnimation _anim;

	private double _frameToLive;

	public SK_Item () {
	}

	public override void Init(MetaObject metaObject, Game context) {
		base.Init(metaObject, context);
		this._anim = AnimationManager.getinstance().CreateAnimation(this.animId);
		this.animationContainer.addChild(this._anim);
		this._frameToLive = 180f;
		this.SetRayon(2f);
	}

	public override void Destroy() {
		base.Destroy();
		this.DestroyAnimation();
	}

	private void DestroyAnimation() {
		if (this._anim != null) {
			AnimationManager.getinstance().Destroy(this._anim);
			this._anim = null;
		}
	}

	public override void Update(Game context) {
		base.Update(context);
		// Lifetime drops by the game speed on each update; at speed 1 the 180-frame budget lasts
		// 180 updates, then alpha falls by 0.05 per update, so it vanishes after about 20 more.
		this._frameToLive -= context.speedManager.GetSpeed();
		if (!(this._frameToLive > 0f)) {
			this.animationContainer.alpha -= 0.05f;
			if (!(this.animationContainer.alpha > 0f)) {
				context.itemManager.DestroyActor(this);
			}
		}
	}

	protected override void Hit(Ammo ammo) {
		base.Hit(ammo);
		NormalAmmo normalAmmo = ammo as NormalAmmo;
		if (normalAmmo != null && normalAmmo.haveAlreadyHit) {
			return;
		}
		if (ammo.owner == this.context.GetPlayer1()) {
			Hero hero = this.context.GetPlayer1() as Hero;
			this.Collect(hero);
			this.context.itemManager.DestroyActor(this);
		}
	}

	protected virtual void Collect(Hero hero) {
	}

	protected override int animId {
		get {
			return -1;
		}
	}
}
