namespace Dalmeno
{
    /// <summary>
    /// Text alignments, in the one-letter form TextField.align holds and DisplayObjectRenderer reads.
    /// </summary>
    public class TextFormatAlign
    {
        public static string LEFT = "l";
        public static string CENTER = "c";
        public static string RIGHT = "r";
    }
}
