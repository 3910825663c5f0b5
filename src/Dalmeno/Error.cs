namespace Dalmeno
{
    /// <summary>
    /// AS3's Error: callers build one with a message to describe a bad argument; it is only thrown
    /// where a caller throws it.
    /// </summary>
    public class Error : System.Exception
    {
        public Error(string message) : base(message)
        {
        }
    }
}
