/*
 * Weapon that fans ammo across an arc centered on the template ammo's direction of travel, keeping
 * the template's speed truncated to an integer. Init and Reset load the ball count and arc width
 * from metadata. DecreaseSpreadFromHero narrows the fan one ball at a time using a constant angle
 * table.
 */
using System;

[Serializable]
public class WeaponSpreadAmmo : SK_Weapon {
	
	private double _ammoNbr;
	private double _totalAngle;
	private Point _currentPoint;	
	private int _speed;
	
	public WeaponSpreadAmmo() {
		_currentPoint = new Point();
	}
	
	public override void Init(MetaObject metaInfo, Game context) {
		base.Init(metaInfo, context);
		Reset();
	}
	public void Reset() {
		_ammoNbr = (metaInfo as MetaMKWeaponSpread).nombreBall;
		_totalAngle = (metaInfo as MetaMKWeaponSpread).totalAngle;
	}	
	public void DecreaseSpreadFromHero()
	{
		if(_ammoNbr > 1)
		{
			_ammoNbr -= 1;
			// The table is indexed by the new count minus one, so dropping from 3 to 2 balls reads
			// entry 1.
			_totalAngle = Convert.ToDouble(MiscConstants.CANNON_ANGLE_ARRAY[(int)(_ammoNbr-1)]);
		}
	}	
	protected override void ShootAmmo() {
		
		base.ShootAmmo();

		double rotation = EquationVecto.GetRotation(metaWeapon.metaAmmo.vx,0,metaWeapon.metaAmmo.vy,0);		
		
		_currentPoint.x = metaWeapon.metaAmmo.vx;
		_currentPoint.y = metaWeapon.metaAmmo.vy;
		
		_speed = (int)_currentPoint.length;
		
		_currentPoint.x -= EquationVecto.MyCos((float)(_totalAngle/2));
		_currentPoint.y -= EquationVecto.MySin((float)(_totalAngle/2));
		
		// Firing starts at the edge of the arc. With 3 balls over an arc of 30 and a travel
		// direction r, the shots go at r-15, r and r+15.
		rotation -= _totalAngle/2;
		
		MetaAmmo ammo = null;
		
		if(_ammoNbr <= 1)
		{
			ammo = metaWeapon.metaAmmo.clone() as MetaAmmo;	
			context.ammoManager.CreateAmmo(ammo);
		}
		else 
		{		
			for(int i = 0; i < _ammoNbr; i++)
			{
				ammo = metaWeapon.metaAmmo.clone() as MetaAmmo;	
				ammo.vx = EquationVecto.MyCos((float)(rotation+i*(_totalAngle/(_ammoNbr-1))))*_speed;
				ammo.vy = EquationVecto.MySin((float)(rotation+i*(_totalAngle/(_ammoNbr-1))))*_speed;
				
				context.ammoManager.CreateAmmo(ammo);
			}
		}
	}
}
