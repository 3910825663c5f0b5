using System;

namespace Dalmeno
{
    /// <summary>Something that can be hit: a collision circle, or an ammo that hits it.</summary>
    public interface IHeurtable
    {
        void OnHit(IHeurtable other, CollisionFlash2D c);
    }
}
