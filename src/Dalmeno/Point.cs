namespace Dalmeno
{
    /// <summary>
    /// AS3's Point: a mutable 2D position or vector.
    /// </summary>
    public class Point
    {
        public float x;
        public float y;

        public Point()
        {
        }

        public Point(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float length
        {
            get { return (float)System.Math.Sqrt(x * x + y * y); }
        }

        /// <summary>Scales the vector to the given length; a zero vector stays as it is.</summary>
        public void normalize(float thickness)
        {
            float len = length;
            if (len == 0)
                return;
            x = x / len * thickness;
            y = y / len * thickness;
        }
    }
}
