using System;

namespace Dalmeno
{
    /// <summary>
    /// A language of the text table: its short code (what the prefs save) and the name the options
    /// screen shows.
    /// </summary>
    [Serializable]
    public class Language
    {
        public string code;
        public string fullName;

        public Language(string code, string fullName)
        {
            this.code = code;
            this.fullName = fullName;
        }
    }
}
