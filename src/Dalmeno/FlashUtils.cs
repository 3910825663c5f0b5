using System.Globalization;

namespace Dalmeno
{
    /// <summary>
    /// AS3 string helpers for the save formats: parseFloat, String.split and a replace-all.
    /// </summary>
    public class FlashUtils
    {
        /// <summary>The number the string holds (invariant culture); NaN when it holds none, as parseFloat gives.</summary>
        public static float myParseFloat(string s)
        {
            float value;
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : float.NaN;
        }

        /// <summary>The parts between the separators, as strings, empty parts kept.</summary>
        public static UnityScript.Lang.Array mySplit(string s, string separator)
        {
            UnityScript.Lang.Array parts = new UnityScript.Lang.Array();
            foreach (string part in s.Split(new string[] { separator }, System.StringSplitOptions.None))
                parts.Push(part);
            return parts;
        }

        /// <summary>Replaces every occurrence.</summary>
        public static string myReplace(string s, string find, string replace)
        {
            return s.Replace(find, replace);
        }
    }
}
