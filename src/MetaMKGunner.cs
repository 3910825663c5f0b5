/*
 * Extends the actor with a weapon reference, which Init clears after the actor reset.
 */
using System;

[Serializable]
public class MetaMKGunner : MetaMKActor
{
	private MetaWeapon _metaWeapon;

	public MetaMKGunner()
	{
	}
	
	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);

		_metaWeapon = null;
	}

	// WEAPON
	
	public MetaWeapon metaWeapon
	{
		get { return _metaWeapon; }
		set { _metaWeapon = value; }
	}
}
