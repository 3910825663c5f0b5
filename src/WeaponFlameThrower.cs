/*
 * Flamethrower made of a chain of effect sprites that trail the owning actor. The first shot after
 * Init or StopFire creates the sprites and records their offset from the actor. Every shot then
 * eases each sprite toward its slot and deals damage in a band at the actor's height. Unshoot and
 * Destroy both clear the sprites through StopFire, which lets the next shot create them again.
 */
using System;

[Serializable]
public class WeaponFlameThrower : SK_Weapon {

	private UnityScript.Lang.Array _vAmmo;
	private bool _ammoCreated;
	private SK_Actor _actor;
	private int _offSetX;
	private int _offSetY;
	private int NUM_FLAME;
	
	public WeaponFlameThrower() {
		_vAmmo = new UnityScript.Lang.Array();
		NUM_FLAME = 10;
	}
		
	public override void Init(MetaObject metaInfo, Game context) {
		base.Init(metaInfo, context);
		
		_ammoCreated = false;
	}
	
	public override void Destroy() {
		base.Destroy();
		StopFire();
	}
	
	public void StopFire() {
		while(_vAmmo.length > 0) {
			// Effects whose metaInfo is null are taken off the list without being passed to
			// DestroyGameEffect.
			GameEffect ammo = (_vAmmo.shift() as GameEffect);			
			if(ammo.metaInfo != null)
				SK_Game.getinstance().gameEffectManager.DestroyGameEffect(ammo);	
		}
		_ammoCreated = false;
	}
	
	protected override void ShootAmmo() {
		base.ShootAmmo();
		
		if(_ammoCreated == false) {
			_actor = metaWeapon.metaAmmo.owner as SK_Actor;
		
			for( int i = 0; i < NUM_FLAME; i++)
			{
				GameEffect ammo = SK_Game.getinstance().gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_WEAPON_AMMO_FLAME, GameEffectContainerId.ABOVE, (int)(metaWeapon.metaAmmo.x-i*10), (int)metaWeapon.metaAmmo.y, 
					SK_Game.getinstance().actionLayer.metaLayer, -1, true);	
				_vAmmo.push(ammo);
				ammo.animation.speed = (float)(Math.random()*0.5f+0.5f);
			}
			
			_offSetX = (int)(metaWeapon.metaAmmo.x - _actor.px - 75);
			_offSetY = (int)(metaWeapon.metaAmmo.y - _actor.py - 10);
			
			_ammoCreated = true;
			
			Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_FLAMER_START);
		}
		
		// The chain extends toward +x unless the target team is ALLY1_TEAM, in which case it
		// extends toward -x.
		int teamDir = metaWeapon.metaAmmo.targetTeam != context.teamFactory.ALLY1_TEAM ? 1 : -1;
		
		for(int i = 0; i < _vAmmo.length; i++)
		{
			GameEffect ammoB = (_vAmmo[i] as GameEffect);
			// The follow factor is 0.8^i: sprite 0 snaps to its slot, sprite 1 closes 80% of the
			// gap, and sprite 9 closes about 13%. Later sprites are also drawn larger, with scale
			// rising from 0.75 to about 1.08.
			float followSpeed = Math.pow(0.8f,i);
			ammoB.px += ((_actor.px + _offSetX + i*20*teamDir) - ammoB.px)*followSpeed;
			
			ammoB.py += ((_actor.py + _offSetY) - ammoB.py)*followSpeed;
			ammoB.animation.scaleX = ammoB.animation.scaleY = (1 + (1-followSpeed)*0.5f)*0.75f;
		}
		
		SK_Game.getinstance().ammoManager.DoDamageAt(context,0,(int)_actor.py,500,0,30,(int)metaWeapon.metaAmmo.dmg,
					metaWeapon.metaAmmo.targetTeam,_actor,_actor.layer.metaLayer);
	}
	
	override public void Unshoot(bool stopSound) {
		base.Unshoot(stopSound);
		
		StopFire();
	}
}
