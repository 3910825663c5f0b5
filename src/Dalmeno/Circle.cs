/*
 * Plain data: a centre (x, y) and a radius rayon, all floats. The empty constructor leaves them at
 * 0.
 */
using System;

namespace Dalmeno
{
    /// <summary>A circle in layer coordinates.</summary>
    [Serializable]
    public class Circle
    {
        public float x;
        public float y;
        public float rayon;

        public Circle()
        {
        }

        public Circle(float x, float y, float rayon)
        {
            this.x = x;
            this.y = y;
            this.rayon = rayon;
        }
    }
}
