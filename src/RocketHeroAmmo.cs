/*
 * Controls a rocket that speeds up every update, drops smoke at a fixed cadence, and explodes when
 * splash contact is reported or it passes 100 px beyond the game width. The explosion spawns
 * effects, deals area damage, shakes the camera, and then releases the ammo.
 */
using System;
[System.Serializable]
public class RocketHeroAmmo : MK_Ammo {
	private float _smokeWait;

	public RocketHeroAmmo() : base() {
	}

	public override void Init(MetaObject metaObject, Game context) {
		base.Init(metaObject,context);
		this._smokeWait = 4;
		// Rotation is set once from the launch velocity. Update only scales velocity uniformly, so
		// the heading never changes.
		this.anim.rotation = EquationVecto.GetRotation(this.vx,0,this.vy,0);
	}

	public override void Update(Game context) {
		base.Update(context);
		this.px = this.px + this.vx;
		this.py = this.py + this.vy;
		// Velocity compounds by 1.2 each update, so vx=5 becomes 6 and then 7.2.
		this.vx = this.vx * 1.2f;
		this.vy = this.vy * 1.2f;
		// The countdown drains by game speed, so faster game speed emits smoke more often in real
		// time.
		this._smokeWait = this._smokeWait - SK_Game.getinstance().speedManager.GetSpeed();
		if(this._smokeWait <= 0) {
			this._smokeWait = 4;
			SK_Game.getinstance().gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_ROCKET_SMOKE,GameEffectContainerId.BELOW,(int)this.px,(int)this.py,this.layer.metaLayer);
		}
		if(this.MakeSplashDmg(2500,false) || !(this.px < (ResolutionManager.GetGameWidth() + 100))) {
			this.DieOnImpact();
			return;
		}
	}

	private void DieOnImpact() {
		// Only the visual effect is jittered, by Math.random()*20-10. Damage below uses the exact
		// position.
		int xPos = ((int)((this.px + (Math.random() * 20)) - 10));
		int yPos = ((int)((this.py + (Math.random() * 20)) - 10));
		SK_Game.getinstance().gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_EXPLOSION_KAMIKAZE_BURST,GameEffectContainerId.ABOVE,xPos,yPos,this.layer.metaLayer);
		SK_Game.getinstance().ammoManager.DoDamageAt(SK_Game.instance,(int)this.px,(int)this.py,0,0,75,(int)this.dmg,SK_Game.getinstance().teamFactory.ENEMY1_TEAM,this.owner,this.layer.metaLayer);
		SK_SfxFactory.PlaySoundLimitedToOnePerFrame(SK_SfxFactory.ID_SFX_GRENADE_EXPLOSION);
		SK_Game.getinstance().camera.ShakeCamera(10);
		// Destruction comes last because the calls above still read px, py and layer.
		this.context.ammoManager.DestroyAmmo(this);
	}

	protected override int animId {
		get {
			return SK_AnimationFactory.ID_FX_ROCKET;
		}
	}
}
