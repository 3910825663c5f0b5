using System;

namespace Dalmeno
{
    /// <summary>
    /// A collision circle of an actor: a hit on it (OnHit) is passed to its owner as
    /// OnOwnerHit(this circle, the attacker, the collision).
    /// </summary>
    [Serializable]
    public class CircleCollision : Circle, IHeurtable
    {
        public IHeurtableContainer owner;

        public CircleCollision(float x, float y, float rayon, IHeurtableContainer owner)
            : base(x, y, rayon)
        {
            this.owner = owner;
        }

        public Point point
        {
            get { return new Point(x, y); }
        }

        public void OnHit(IHeurtable other, CollisionFlash2D c)
        {
            if (owner != null) owner.OnOwnerHit(this, other, c);
        }
    }
}
