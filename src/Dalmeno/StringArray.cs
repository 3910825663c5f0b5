using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// A growable list of strings (AS3's Vector.&lt;String&gt;).
    /// </summary>
    public class StringArray
    {
        private List<string> _items = new List<string>();

        public void push(string s)
        {
            _items.Add(s);
        }

        public bool Contains(string s)
        {
            return _items.Contains(s);
        }
    }
}
