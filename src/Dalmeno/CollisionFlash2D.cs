using System;

namespace Dalmeno
{
    /// <summary>
    /// A collision found by EquationVecto.CheckCollision: pFirstCollision is where the moving circle
    /// first touches the circle hit, pointOfCollision the centre of the circle hit.
    /// </summary>
    [Serializable]
    public class CollisionFlash2D
    {
        public Point pFirstCollision = new Point();
        public Point pointOfCollision = new Point();
        public Circle circle;
    }
}
