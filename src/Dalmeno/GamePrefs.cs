using System;

namespace Dalmeno
{
    /// <summary>
    /// The player's settings, one for the whole install (FileManager keeps them): quality, language
    /// code, music and sound on. A new install starts from the defaults set here. Encode/Decode
    /// give the saved string; the game's subclass adds its own fields.
    /// </summary>
    [Serializable]
    public class GamePrefs
    {
        public static int QUALITY_LOW = 0;
        public static int QUALITY_MED = 1;
        public static int QUALITY_HIGH = 2;
        public static string SEPARATOR = "|";

        public int quality = QUALITY_HIGH;
        public string language = VersionInfo.defaultLanguage;
        public bool musicOn = true;
        public bool soundOn = true;
        public bool haveASaveFileOnPremiumAPI;

        public GamePrefs(MainGame main)
        {
        }

        public virtual string Encode()
        {
            return quality + SEPARATOR + language + SEPARATOR + (musicOn ? "1" : "0") + SEPARATOR + (soundOn ? "1" : "0") + SEPARATOR + (haveASaveFileOnPremiumAPI ? "1" : "0");
        }

        public virtual void Decode(string s)
        {
            UnityScript.Lang.Array array = FlashUtils.mySplit(s, SEPARATOR);
            SetQuality((int)FlashUtils.myParseFloat((string)array.shift()));
            SetLanguage((string)array.shift());
            SetMusicOn("1".Equals(array.shift()));
            SetSoundOn("1".Equals(array.shift()));
            haveASaveFileOnPremiumAPI = "1".Equals(array.shift());
        }

        public virtual void SetQuality(int iQuality)
        {
            quality = iQuality;
        }

        /// <summary>
        /// Makes the language with this code TextFactory's language; a code ALL_TEXT does not hold
        /// leaves TextFactory's language as it is, and the prefs keep that one's code.
        /// </summary>
        public void SetLanguage(string code)
        {
            TextFactory texts = TextFactory.getinstance();
            foreach (Language l in texts.ALL_TEXT)
                if (l.code == code)
                    texts.language = l;
            language = texts.language.code;
        }

        /// <summary>The language after the current one in ALL_TEXT, back to the first after the last.</summary>
        public void NextLanguage()
        {
            StepLanguage(1);
        }

        public void PrevLanguage()
        {
            StepLanguage(-1);
        }

        private void StepLanguage(int step)
        {
            UnityScript.Lang.Array all = TextFactory.getinstance().ALL_TEXT;
            int i = 0;
            while (i < all.length && all[i] != TextFactory.getinstance().language)
                i++;
            SetLanguage(((Language)all[(i + step + all.length) % all.length]).code);
        }

        public void SetMusicOn(bool b)
        {
            musicOn = b;
            Jukebox.getinstance().SetMusicOn(b);
        }

        public void SetSoundOn(bool b)
        {
            soundOn = b;
            Jukebox.getinstance().SetFxOn(b);
        }
    }
}
