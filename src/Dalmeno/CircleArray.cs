using System;

namespace Dalmeno
{
    /// <summary>A list of collision circles (a team's, or an ammo's targets): vectorArray holds exactly length circles.</summary>
    [Serializable]
    public class CircleArray
    {
        public Circle[] vectorArray = new Circle[0];

        public int length
        {
            get { return vectorArray.Length; }
        }

        public void Push(Circle c)
        {
            Array.Resize(ref vectorArray, vectorArray.Length + 1);
            vectorArray[vectorArray.Length - 1] = c;
        }

        /// <summary>False when the circle is not in the list.</summary>
        public bool Remove(Circle c)
        {
            int i = Array.IndexOf(vectorArray, c);
            if (i < 0) return false;
            Circle[] rest = new Circle[vectorArray.Length - 1];
            Array.Copy(vectorArray, 0, rest, 0, i);
            Array.Copy(vectorArray, i + 1, rest, i, rest.Length - i);
            vectorArray = rest;
            return true;
        }
    }
}
