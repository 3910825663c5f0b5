using System;

/// <summary>
/// Title	: RifleAmmo
/// Desc.	: This ammo has an animation of a bullet.
/// </summary>
[Serializable]
public class RifleAmmo : NormalAmmo {
    protected override int animId {
        get {
            // Only the animation differs from NormalAmmo.
            return SK_AnimationFactory.ID_ENEMY_BULLET_01;
        }
    }
}
