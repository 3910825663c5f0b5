using System;

/// <summary>
/// An enemy that stands at its destination and shoots its weapon while its behaviour holds
/// handleShoot: Soldier, Soldier2, Rocket, Flamer, Kamikaze.
/// </summary>
[Serializable]
public class EnemyGunnerStanding : Enemy
{
}
