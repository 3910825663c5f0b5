/*
 * Adds a camera-shake count to a weapon. Init sets it to zero, and cloneAttributes copies it from
 * another instance after the base attributes are copied.
 */
using System;

[Serializable]
public class MetaMKWeapon : MetaWeapon
{
	private int _nShakeCamera;

	public MetaMKWeapon()
	{
	}
	
	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);

		nShakeCamera = 0;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);

		// The source must be a MetaMKWeapon; for any other type the cast gives null and the read
		// on the next line throws.
		MetaMKWeapon metaMKWeapon = metaObject as MetaMKWeapon;

		_nShakeCamera = metaMKWeapon.nShakeCamera;
	}

	public int nShakeCamera
	{
		get { return _nShakeCamera; }
		set { _nShakeCamera = value; }
	}
}
