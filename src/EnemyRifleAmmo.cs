using System;

/// <summary>
/// Title	: EnemyRifleAmmo
/// Desc.	: This is an ammunition for the enemy.
/// This one explode on contact with an object.
/// </summary>
[Serializable]
public class EnemyRifleAmmo : MK_Ammo {
    protected override int animId {
        get {
            // Only the animation differs from MK_Ammo.
            return SK_AnimationFactory.ID_ENEMY_GUN_FLARE01;
        }
    }
}
