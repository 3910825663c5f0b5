/*
 * Turns player input into the hero's aim vector and shoot flag once per Control call. The first
 * call caches the controlled Hero and creates a probe actor for auto-aim, and Init clears both so
 * they are rebuilt after a re-init. Aim starts from the mouse position. Touch platforms decide
 * shooting from where touches land, other platforms use the mouse button, and consoles replace
 * both aim and shoot with the right stick and the AutoAim beam sweep.
 */
using System;
[System.Serializable]
public class PlayerControl : Behavior {

	public PlayerControl() : base() {
		this._firstFrame = true;
	}

	private Actor _autoAimActor;

	private Hero _hero;

	private bool _firstFrame;


	public override void Init(MetaObject metaObject, Game context) {
		base.Init(metaObject,context);
		this._firstFrame = true;
		this._autoAimActor = null;
	}

	public override void Control(Game context,IControllable obj) {
		bool shoot;
		bool touchOnLeft;
		UnityEngine.Touch touch;
		base.Control(context,obj);
		if(this._firstFrame) {
			// obj must be a Hero, because `as` yields null otherwise and the next line then throws
			// a NullReferenceException.
			this._hero = obj as Hero;
			this._autoAimActor = PhysicManager.getinstance().CreateActor(this._hero.layer.metaLayer);
			this._firstFrame = false;
		}
		var hero = this._hero;
		hero.handleAim.x = hero.layer.mousePosOnLayer.x - (hero.px + 11);
		// The clamp keeps aim from pointing left: with px=100 and the mouse at x=80, the value is
		// 80-111=-31, which becomes 0.
		hero.handleAim.x = Math.max(hero.handleAim.x,0);
		hero.handleAim.y = hero.layer.mousePosOnLayer.y - hero.py + 60;
		hero.handleAim.normalize(1);
		shoot = false;
		touchOnLeft = false;
		if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android) {
			UnityEngine.Touch[] touches = UnityEngine.Input.touches;
			for (int i = 0; i < touches.Length; i++) {
				touch = touches[i];
				shoot = true;
				// A touch in the left quarter of the screen (x<=250 on a 1000-wide screen) blocks
				// shooting, and touchOnLeft then holds shoot false for every later touch. Shoot
				// ends true only when there is at least one touch and none of them is on the left.
				if(!(touch.position.x > (UnityEngine.Screen.width * 0.25f))) {
					shoot = false;
					touchOnLeft = true;
				}
				if(touchOnLeft) {
					shoot = false;
				}
			}
		}
		else {
			shoot = KeyManager.IsMouseDown();
		}
		if(SK_VersionInfo.IsConsole()) {
			hero.handleAim.x = UnityEngine.Input.GetAxis(KeyManager.RIGHTJX);
			hero.handleAim.y = UnityEngine.Input.GetAxis(KeyManager.RIGHTJY);
			// The stick's x value must exceed 0.01 to fire, so aiming left never shoots.
			shoot = (hero.handleAim.x > 0.01f);
			bool autoAim = true;
			if(shoot && autoAim) {
				this.AutoAim();
			}
			hero.handleAim.normalize(1);
		}
		hero.handleShoot = shoot;
	}

	public void AutoAim() {
		bool found;
		// Probe radii widen from 10 to 100, and the first hit wins, so an enemy close to the aim
		// line is chosen before a wider catch.
		found = this.AutoAimBeam(10);
		if(!found) {
			found = this.AutoAimBeam(20);
		}
		if(!found) {
			found = this.AutoAimBeam(30);
		}
		if(!found) {
			found = this.AutoAimBeam(100);
		}
	}

	private bool AutoAimBeam(int rayon) {
		Circle[] enemyCircles = this._hero.layer.GetRefCollisionOfTeam(SK_Game.instance.teamFactory.ENEMY1_TEAM).vectorArray;
		CollisionFlash2D colResult = null;
		this._autoAimActor.SetRayon(rayon);
		// The probe starts at the hero's muzzle offset and travels along the aim vector scaled by
		// 1000.
		this._autoAimActor.px = this._hero.px + 11;
		this._autoAimActor.py = this._hero.py - 60;
		this._autoAimActor.vx = this._hero.handleAim.x * 1000;
		this._autoAimActor.vy = this._hero.handleAim.y * 1000;
		colResult = EquationVecto.CheckCollision(this._autoAimActor,null,enemyCircles,1);
		bool found;
		if(colResult != null) {
			int xDiff = (int)(colResult.pointOfCollision.x - colResult.pFirstCollision.x);
			int yDiff = (int)(colResult.pointOfCollision.y - colResult.pFirstCollision.y);
			// The aim points at the first contact plus half the truncated gap to the collision
			// point. Example: first (300,200), collision (310,200), origin (111,200) gives aim
			// (194,0).
			this._hero.handleAim.x = colResult.pFirstCollision.x - (this._hero.px + 11) + (xDiff * 0.5f);
			this._hero.handleAim.y = colResult.pFirstCollision.y - (this._hero.py - 60) + (yDiff * 0.5f);
			found = true;
		}
		else {
			found = false;
		}
		return found;
	}
}
