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
		bool flag;
		bool flag2;
		UnityEngine.Touch touch;
		base.Control(context,obj);
		// The hero and the probe actor used for auto-aim are looked up on the first Control call
		// rather than in Init.
		if(this._firstFrame) {
			this._hero = obj as Hero;
			this._autoAimActor = PhysicManager.getinstance().CreateActor(this._hero.layer.metaLayer);
			this._firstFrame = false;
		}
		var local_Hero = this._hero;
		local_Hero.handleAim.x = local_Hero.layer.mousePosOnLayer.x - (local_Hero.px + 11);
		// Negative x is clamped to zero, so aiming never points behind the hero.
		local_Hero.handleAim.x = Math.max(local_Hero.handleAim.x,0);
		local_Hero.handleAim.y = local_Hero.layer.mousePosOnLayer.y - local_Hero.py + 60;
		local_Hero.handleAim.normalize(1);
		flag = false;
		flag2 = false;
		if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android) {
			UnityEngine.Touch[] local_array = UnityEngine.Input.touches;
			for (int num = 0; num < local_array.Length; num++) {
				touch = local_array[num];
				flag = true;
				// On touch screens, any touch in the left quarter of the screen stops shooting for
				// the frame, even when other touches would fire.
				if(!(touch.position.x > (UnityEngine.Screen.width * 0.25f))) {
					flag = false;
					flag2 = true;
				}
				if(flag2) {
					flag = false;
				}
			}
		}
		else {
			flag = KeyManager.IsMouseDown();
		}
		if(SK_VersionInfo.IsConsole()) {
			local_Hero.handleAim.x = UnityEngine.Input.GetAxis(KeyManager.RIGHTJX);
			local_Hero.handleAim.y = UnityEngine.Input.GetAxis(KeyManager.RIGHTJY);
			// On consoles the right stick replaces the mouse aim, and shooting happens only while
			// the stick is pushed right past 0.01.
			flag = (local_Hero.handleAim.x > 0.01f);
			bool local_autoAim = true;
			if(flag && local_autoAim) {
				this.AutoAim();
			}
			local_Hero.handleAim.normalize(1);
		}
		local_Hero.handleShoot = flag;
	}

	/// <summary>
	/// Beams are tried from narrow to wide (10, 20, 30, 100) so the closest match to the stick
	/// direction wins.
	/// </summary>
	public void AutoAim() {
		bool flag;
		var local_PlayerControl = this;
		flag = local_PlayerControl.AutoAimBeam(10);
		if(!flag) {
			flag = local_PlayerControl.AutoAimBeam(20);
		}
		if(!flag) {
			flag = local_PlayerControl.AutoAimBeam(30);
		}
		if(!flag) {
			flag = local_PlayerControl.AutoAimBeam(100);
		}
	}

	private bool AutoAimBeam(int rayon) {
		Circle[] local_vectorArray = this._hero.layer.GetRefCollisionOfTeam(((float)SK_Game.instance.teamFactory.ENEMY1_TEAM)).vectorArray;
		CollisionFlash2D colResult = null;
		this._autoAimActor.SetRayon(rayon);
		this._autoAimActor.px = this._hero.px + 11;
		this._autoAimActor.py = this._hero.py - 60;
		this._autoAimActor.vx = this._hero.handleAim.x * 1000;
		this._autoAimActor.vy = this._hero.handleAim.y * 1000;
		colResult = EquationVecto.CheckCollision(this._autoAimActor,null,local_vectorArray,1);
		bool local_result;
		if(colResult != null) {
			int local_XDiff = (int)(colResult.pointOfCollision.x - colResult.pFirstCollision.x);
			int local_YDiff = (int)(colResult.pointOfCollision.y - colResult.pFirstCollision.y);
			// Aim goes halfway between the first contact point and the collision point; contacts
			// at x 100 and 120 give aim x 110.
			this._hero.handleAim.x = colResult.pFirstCollision.x - (this._hero.px + 11) + (local_XDiff * 0.5f);
			this._hero.handleAim.y = colResult.pFirstCollision.y - (this._hero.py - 60) + (local_YDiff * 0.5f);
			local_result = true;
		}
		else {
			local_result = false;
		}
		return local_result;
	}
}
