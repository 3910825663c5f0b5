namespace Dalmeno
{
    /// <summary>
    /// A growable list of shapes that is reused frame after frame: Clear keeps the storage, and only
    /// the first length entries of vectorArray are in use.
    /// </summary>
    public class ShapeObjectArray
    {
        public ShapeObject[] vectorArray = new ShapeObject[16];
        public int length;

        public void Push(ShapeObject s)
        {
            if (length == vectorArray.Length)
                System.Array.Resize(ref vectorArray, vectorArray.Length * 2);
            vectorArray[length++] = s;
        }

        public void Clear()
        {
            System.Array.Clear(vectorArray, 0, length);
            length = 0;
        }
    }
}
