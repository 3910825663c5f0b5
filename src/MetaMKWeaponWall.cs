/*
 * Adds totalDistance and nombreBall values to MetaMKWeapon. cloneAttributes runs the base copy,
 * then copies both values from a source that must be a MetaMKWeaponWall; any other type makes the
 * as-cast null and the read throws.
 */
using System;
using UnityScript.Lang;


[Serializable]
public class MetaMKWeaponWall : MetaMKWeapon
{
	private double _totalDistance;

	private double _NombreBall;

	public double totalDistance
	{
            get { return _totalDistance; }
            set { _totalDistance = value; }
        }

	public double nombreBall
	{
            get { return _NombreBall; }
            set { _NombreBall = value; }
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaMKWeaponWall val = metaObject as MetaMKWeaponWall;
		_totalDistance = val.totalDistance;
		_NombreBall = val.nombreBall;
	}
}
