/*
 * Weapon that warns before it fires. A first countdown picks lanes and shows a warning effect at
 * the hero's x in each one. A second countdown then removes the warnings and launches one rocket
 * per aimed lane. After each volley both countdowns reset to their maxima, and hasShot stays true
 * until the next Update clears it.
 */
using System;

[Serializable]
public class WeaponRocketWithNotice : SK_Weapon
{
	private UnityScript.Lang.Array _rocketFX;	
	private double _waitBeforeNotice;
	private double _waitBeforeAmmoShoot;
	private bool _hasShot;
	private int _numMissile;
	private UnityScript.Lang.Array _spotAimed;
	private UnityScript.Lang.Array _spotsAvailable;
	
	public int waitBeforeNoticeMax = 60;
	public int waitBeforeAmmoShootMax = 45;
		
	public WeaponRocketWithNotice() {
		_rocketFX = new UnityScript.Lang.Array();
		_spotAimed = new UnityScript.Lang.Array();
		_spotsAvailable = new UnityScript.Lang.Array();
	}
	
	public override void Init(MetaObject metaInfo, Game context) {
		base.Init(metaInfo, context);
		
		// The first warning comes after a short 0.1 delay; later warnings wait
		// waitBeforeNoticeMax.
		_waitBeforeNotice = 0.1;
		_waitBeforeAmmoShoot = waitBeforeAmmoShootMax;
		_hasShot = false;
		_numMissile = 1;
	}
	
	public void SetMissile(int n) {
		_numMissile = n;
	}
	
	public override void Destroy() {
		base.Destroy();
		DestroyWarning();
	}
	
	private void DestroyWarning() {
		while(_rocketFX.length > 0) {
			GameEffect gfx = (_rocketFX.shift() as GameEffect);
			SK_Game.getinstance().gameEffectManager.DestroyGameEffect(gfx);	
			gfx = null;
		}
	}
	
	public void PickSpot() {
		DestroyWarning();
		
		while(_spotsAvailable.length > 0) _spotsAvailable.pop();
		while(_spotAimed.length > 0) _spotAimed.pop();
		
		_spotsAvailable.push(0);
		_spotsAvailable.push(1);
		_spotsAvailable.push(2);
		
		int xpx = (int)SK_Game.getinstance().hero.px;
		
		// Lanes are drawn without replacement from the three pushed above, so _numMissile is
		// expected to be at most 3.
		for(int i = 0; i < _numMissile; i++)
		{
			int spot = GetRandomSpotAvailable();
			int ypx = Hero.GetSpotY(spot);
			
			GameEffect rocketFX = SK_Game.getinstance().gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_ROCKET_WARNING, GameEffectContainerId.ABOVE, xpx, ypx, 
					SK_Game.getinstance().actionLayer.metaLayer, -1, true);
			
			_spotAimed.push(spot);
			_rocketFX.push(rocketFX);
		}
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BEEP);
	}
	
	private int GetRandomSpotAvailable()
	{
		// Picks a random index in the remaining pool and removes it with splice. For example, pool
		// [0,1,2] with rnd 1 returns 1 and leaves [0,2].
		int rnd = (int)(Math.random() * _spotsAvailable.length);
		int spot = Convert.ToInt32(_spotsAvailable[rnd]);
		_spotsAvailable.splice(rnd,1);
		return spot;
	}
	
	public override void Update() {
		base.Update();
		_hasShot = false;
	}
	
	
	protected override void ShootAmmo() {
		base.ShootAmmo();
		// The countdowns are scaled by game speed, and only one phase advances per call: first the
		// notice timer, then the shoot timer.
		if(_waitBeforeNotice > 0) {
			_waitBeforeNotice -= SK_Game.getinstance().speedManager.GetSpeed();
			if(_waitBeforeNotice <= 0) {	
				PickSpot();
			}			
		}
		else if(_waitBeforeAmmoShoot > 0) {
			_waitBeforeAmmoShoot -= SK_Game.getinstance().speedManager.GetSpeed();
			if(_waitBeforeAmmoShoot <= 0) {	
				DestroyWarning();
				
				while(_spotAimed.length > 0) {
					int spot = Convert.ToInt32(_spotAimed.shift());
					int ypx = Hero.GetSpotY(spot);
					RocketAmmo ammo = context.ammoManager.CreateAmmo(metaWeapon.metaAmmo.clone() as MetaAmmo) as RocketAmmo;
					
					// Rockets use the hero's x at launch time, which may differ from the x where
					// the warnings were placed.
					ammo.InitSpot((int)SK_Game.getinstance().hero.px, ypx);
				}
				
				_waitBeforeAmmoShoot = waitBeforeAmmoShootMax;
				_waitBeforeNotice = waitBeforeNoticeMax;
				
				SK_SfxFactory.PlayRandomRocketThrow();
				_hasShot = true;
			}
		}
	}
	
		//Dirty fast
	override public bool hasShot {
		get {
			return _hasShot;
		}
	}
		//Dirty fast
	public int spotAimedY {
		get {
			int py;
			// Returns the average y of the aimed lanes, or lane 1's y when no lane is aimed. With
			// lanes 0 and 2 it is the integer mean of their two y values.
			if(_spotAimed.length <= 0) {
				py = Hero.GetSpotY(1);
			}
			else {
				int temp = 0;
				for(int i = 0; i < _spotAimed.length; i++) {
					int spot = Convert.ToInt32(_spotAimed[i]);
					temp += Hero.GetSpotY(spot);
				}
				
				py = temp / _spotAimed.length;
			}
			return py;
		}
	}
}
