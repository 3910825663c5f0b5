/*
 * Holds spreadVelocity and nombreBall values on top of MetaMKWeapon. cloneAttributes runs the base
 * copy first, then copies both values from a source that must be a MetaMKWeaponCircle; otherwise
 * the as-cast gives null and the read throws.
 */
using System;
using UnityScript.Lang;


[Serializable]
public class MetaMKWeaponCircle : MetaMKWeapon
{
	private double _SpreadVelocity;

	private double _NombreBall;

	public double spreadVelocity
	{
            get { return _SpreadVelocity; }
            set { _SpreadVelocity = value; }
	}

	public double nombreBall
	{
            get { return _NombreBall; }
            set { _NombreBall = value; }
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaMKWeaponCircle val = metaObject as MetaMKWeaponCircle;
		_SpreadVelocity = val.spreadVelocity;
		_NombreBall = val.nombreBall;
	}
}
