using System;

/// <summary>
/// Title	: Rifle2Ammo
/// Desc.	: A simple bullet of an enemy.
/// </summary>
[Serializable]
public class Rifle2Ammo : NormalAmmo {
    protected override int animId {
        get {
            // Only the animation differs from NormalAmmo.
            return SK_AnimationFactory.ID_ENEMY_BULLET_02;
        }
    }
}
