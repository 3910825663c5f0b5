using System;

/// <summary>
/// Title	: HammerAmmo
/// Desc.	: This is the HammerAmmo class. A Hammer ammo is an ammo that does not explode but simply do dmg with an anim. It is usually made to attack slowly multiple objects (like the superKnife).
/// </summary>
[Serializable]
public class HammerAmmo : Knife1Ammo {
    public override void Init( MetaObject metaObject, Game context ) {
		base.Init(metaObject, context);
		// Set after base.Init so this slow speed replaces whatever the base assigned.
		this.speed = 0.02;
	}

    protected override int animId {
        get {
            // The hit and end effects use the hammer animations.
            return SK_AnimationFactory.ID_FX_HAMMER;
        }
    }
    protected override int animIdEnd {
        get {
            return SK_AnimationFactory.ID_FX_HAMMER_END;
        }
    }
}
