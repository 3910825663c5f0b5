/*
 * Weapon that fires a ring of projectiles: each shot clones the template ammo once per configured
 * ball, places each copy 20 units out from it at evenly spaced angles, and pushes it outward along
 * that angle.
 */
using System;

[Serializable]
public class WeaponCircleAmmo : SK_Weapon {
	private double _ammoNbr;
	private double _totalAngle;
	private double _circleVelocity;
	private Point _currentPoint;
	
	public WeaponCircleAmmo() {
		_currentPoint = new Point();
	}
	
	public override void Init(MetaObject metaInfo, Game context) {
		base.Init(metaInfo, context);
		_ammoNbr = (metaInfo as MetaMKWeaponCircle).nombreBall;
		_circleVelocity = (metaInfo as MetaMKWeaponCircle).spreadVelocity;
		
		_currentPoint.x = 0;
		_currentPoint.y = 0;
		
		_totalAngle = 360;
	}
	
	protected override void ShootAmmo() {
		base.ShootAmmo();

		_currentPoint.x = metaWeapon.metaAmmo.x;
		_currentPoint.y = metaWeapon.metaAmmo.y;
		
		for (int i = 0; i < _ammoNbr; i++)
		{
			MetaAmmo ammo = metaWeapon.metaAmmo.clone() as MetaAmmo;
			ammo.x = metaWeapon.metaAmmo.x;
			ammo.y = metaWeapon.metaAmmo.y;
			
			// The angle step is 360 divided by the ball count, so with 4 balls the angles are 0,
			// 90, 180 and 270.
			ammo.x += 20*EquationVecto.MyCos((float)(_totalAngle/_ammoNbr*i));
			ammo.y += 20*EquationVecto.MySin((float)(_totalAngle/_ammoNbr*i));

			// A quarter of spreadVelocity is added on top of the template's own velocity rather
			// than replacing it.
			ammo.vx += (float)(EquationVecto.MyCos((float)(_totalAngle/_ammoNbr*i))*_circleVelocity*0.25f);
			ammo.vy += (float)(EquationVecto.MySin((float)(_totalAngle/_ammoNbr*i))*_circleVelocity*0.25f);
			
			context.ammoManager.CreateAmmo(ammo);
		}
	}
}
