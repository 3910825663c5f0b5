using System;

namespace Dalmeno
{
    /// <summary>
    /// A number kept scrambled in memory (its bits mixed with a key of its own), so that a memory
    /// scanner does not find the plain value; value reads and writes it as a float.
    /// </summary>
    [Serializable]
    public class SecureNumber
    {
        private readonly int _key = new Random().Next();
        private int _bits;

        public SecureNumber()
        {
            value = 0;
        }

        public float value
        {
            get { return BitConverter.Int32BitsToSingle(_bits ^ _key); }
            set { _bits = BitConverter.SingleToInt32Bits(value) ^ _key; }
        }
    }
}
