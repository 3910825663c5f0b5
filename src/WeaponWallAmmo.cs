/*
 * Weapon that lays a line of ammo across the direction of fire, starting half the line length from
 * the template ammo's position. Every copy keeps the template velocity. The ball count and line
 * length come from metadata at Init and can be changed later through the public properties.
 */
using System;

[Serializable]
public class WeaponWallAmmo : SK_Weapon {
	
	private double _ammoNbr;
	private double _totalDistance;
	private Point _startingPoint;	
	
	public WeaponWallAmmo() {
		_startingPoint = new Point();
	}
	
	public override void Init(MetaObject metaInfo, Game context) {
		base.Init(metaInfo, context);
	
		_ammoNbr = (metaInfo as MetaMKWeaponWall).nombreBall;
		_totalDistance = (metaInfo as MetaMKWeaponWall).totalDistance;
	}
	
	protected override void ShootAmmo() {
		
		base.ShootAmmo();
		
	
		double rotation = 0;		
		
		// Adding 90 turns the travel direction into its perpendicular, which is the direction the
		// wall is laid along.
		rotation = EquationVecto.GetRotation(metaWeapon.metaAmmo.vx,0,metaWeapon.metaAmmo.vy,0) + 90;

		_startingPoint.x = metaWeapon.metaAmmo.x;
		_startingPoint.y = metaWeapon.metaAmmo.y;
		
		_startingPoint.x = (float)(_startingPoint.x - EquationVecto.MyCos((float)rotation)*_totalDistance/2);
		_startingPoint.y = (float)(_startingPoint.y - EquationVecto.MySin((float)rotation)*_totalDistance/2);
		
		for(int i = 0; i < _ammoNbr; i++)
		{
			MetaAmmo ammo = metaWeapon.metaAmmo.clone() as MetaAmmo;	
			ammo.x = _startingPoint.x;
			ammo.y = _startingPoint.y;
			
			// Spacing is totalDistance/ammoNbr from one end. With 4 balls over 100, the offsets
			// from the center are -50, -25, 0 and 25.
			ammo.x = (float)(ammo.x + i*EquationVecto.MyCos((float)rotation)*(_totalDistance/_ammoNbr));
			ammo.y = (float)(ammo.y + i*EquationVecto.MySin((float)rotation)*(_totalDistance/_ammoNbr));

			context.ammoManager.CreateAmmo(ammo);
		}
	}
	
	public double ammoNbr {
		get {
			return _ammoNbr;
		}
		set {
			_ammoNbr = value;
		}
	}
	
	public double totalDistance {
		get {
			return _totalDistance;
		}
		set {
			_totalDistance = value;
		}
	}
}
