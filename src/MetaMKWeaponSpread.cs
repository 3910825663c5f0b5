/*
 * Adds totalAngle and nombreBall values to MetaMKWeapon. cloneAttributes copies the base data,
 * then both values from a source that must be a MetaMKWeaponSpread; otherwise the as-cast yields
 * null and the read throws.
 */
using System;
using UnityScript.Lang;


[Serializable]
public class MetaMKWeaponSpread : MetaMKWeapon
{
	private double _totalAngle;

	private double _NombreBall;

	public double totalAngle
	{
            get { return _totalAngle; }
            set { _totalAngle = value; }
        }

	public double nombreBall
	{
            get { return _NombreBall; }
            set { _NombreBall = value; }
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaMKWeaponSpread val = metaObject as MetaMKWeaponSpread;
		_totalAngle = val.totalAngle;
		_NombreBall = val.nombreBall;
	}
}
