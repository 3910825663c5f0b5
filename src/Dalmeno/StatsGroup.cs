using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dalmeno
{
    /// <summary>
    /// A group of counters: NewStats registers one (ids 0, 1, 2... in call order) with its starting
    /// value; Encode writes the values in id order, joined by SEPARATOR, and Decode reads them back
    /// by position, so two stats registered under the same key stay apart. A stat the string does
    /// not hold (a save from before it was added) starts from its default.
    /// </summary>
    [Serializable]
    public class StatsGroup
    {
        public static string SEPARATOR = "|";

        private readonly List<float> _defaults = new List<float>();
        private readonly List<float> _values = new List<float>();

        public int NewStats(float defaultValue, string key)
        {
            _defaults.Add(defaultValue);
            _values.Add(defaultValue);
            return _values.Count - 1;
        }

        public float GetValue(int id)
        {
            return _values[id];
        }

        public void AddValue(int id, float value)
        {
            _values[id] += value;
        }

        public string Encode()
        {
            string[] parts = new string[_values.Count];
            for (int i = 0; i < parts.Length; i++)
                parts[i] = _values[i].ToString(CultureInfo.InvariantCulture);
            return string.Join(SEPARATOR, parts);
        }

        public void Decode(string s)
        {
            string[] parts = s.Split(new string[] { SEPARATOR }, StringSplitOptions.None);
            for (int i = 0; i < _values.Count; i++)
                _values[i] = i < parts.Length ? FlashUtils.myParseFloat(parts[i]) : _defaults[i];
        }
    }
}
