using System;
using System.Collections.Generic;
using System.Reflection;

namespace Dalmeno
{
    /// <summary>
    /// The game's texts. Each text id comes from GetNextTextId in the order the subclass declares
    /// its ID_ keys; ALL_TEXT lists the languages (the base one here, the game's own pushed by the
    /// subclass) and language is the one GetMsg answers in. The wording is not part of the game's
    /// sources, so the text table gives each id its key's name in every language: ID_QUESTION_QUIT
    /// answers "QUESTION_QUIT".
    /// </summary>
    [Serializable]
    public class TextFactory
    {
        [NonSerialized]
        private static TextFactory _instance;
        [NonSerialized]
        private static int _nextTextId;

        public static Language LANGUAGE_EN = new Language("EN", "English");

        public UnityScript.Lang.Array ALL_TEXT = new UnityScript.Lang.Array();
        public Language language;

        private Dictionary<int, string> _table;

        public TextFactory()
        {
            _instance = this;
            ALL_TEXT.push(LANGUAGE_EN);
            language = LANGUAGE_EN;
        }

        public static TextFactory getinstance()
        {
            return _instance;
        }

        public static int GetNextTextId()
        {
            return _nextTextId++;
        }

        public string GetMsg(int id)
        {
            if (_table == null)
            {
                _table = new Dictionary<int, string>();
                foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                    if (f.FieldType == typeof(int) && f.Name.StartsWith("ID_"))
                        _table[(int)f.GetValue(null)] = f.Name.Substring(3);
            }
            return _table[id];
        }
    }
}
