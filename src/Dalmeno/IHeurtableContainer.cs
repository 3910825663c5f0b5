using System;

namespace Dalmeno
{
    /// <summary>The owner of collision circles: told when one of its circles is hit.</summary>
    public interface IHeurtableContainer
    {
        void OnOwnerHit(IHeurtable victimCol, IHeurtable attackerCol, CollisionFlash2D oCol);
    }
}
