namespace Dalmeno
{
    /// <summary>
    /// AS3's Rectangle: a display object's hit area in its own coordinates.
    /// </summary>
    public class Rectangle
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public float right
        {
            get { return x + width; }
        }

        public Rectangle(float x = 0, float y = 0, float width = 0, float height = 0)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
