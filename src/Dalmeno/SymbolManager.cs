/*
 * Loads the symbol library from the Resources/symbols text asset on the first getInstance call and
 * answers lookups by group and index. Parse turns each indented line into a MetaDisplayObject. A
 * top-level line is filed either under a "group:index" key or, when it has no group, by class name
 * in the library. Deeper lines hang under their parent. Only after every line is read does Expand
 * merge library symbols into the entries that name them, so a library entry may come later in the
 * file than its users.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// The library of exported symbols, read once from Resources/symbols (a text file, described at
    /// its top): each symbol class asks for its own entry by group and index.
    /// </summary>
    public class SymbolManager
    {
        private static SymbolManager _instance;
        /// <summary>
        /// Keyed "group:index" from the top-level line's first two words, the same form of key that
        /// GetMetaDisplayObject builds.
        /// </summary>
        private readonly Dictionary<string, MetaDisplayObject> _symbols = new Dictionary<string, MetaDisplayObject>();
        /// <summary>Symbols with no class of their own, by name; children naming one are expanded inline.</summary>
        private readonly Dictionary<string, MetaDisplayObject> _library = new Dictionary<string, MetaDisplayObject>();
        /// <summary>
        /// The use= value of each entry that has one; Expand checks it before className.
        /// </summary>
        private readonly Dictionary<MetaDisplayObject, string> _uses = new Dictionary<MetaDisplayObject, string>();
        /// <summary>
        /// Entries Expand has visited, so each is merged once and a cycle of names stops instead of
        /// recursing forever.
        /// </summary>
        private readonly HashSet<MetaDisplayObject> _expanded = new HashSet<MetaDisplayObject>();

        public static SymbolManager getInstance()
        {
            if (_instance == null)
                _instance = new SymbolManager();
            return _instance;
        }

        public SymbolManager()
        {
            TextAsset data = Resources.Load("symbols") as TextAsset;
            if (data == null)
                throw new Exception("Resources/symbols is missing");
            Parse(data.text);
        }

        /// <summary>The stored symbol, or null when there is none at that place.</summary>
        public MetaDisplayObject GetMetaDisplayObject(int group, int index)
        {
            MetaDisplayObject meta;
            return _symbols.TryGetValue(group + ":" + index, out meta) ? meta : null;
        }

        private void Parse(string text)
        {
            // parents[d] holds the latest entry at depth d, so a line at depth d+1 becomes its
            // child.
            List<MetaDisplayObject> parents = new List<MetaDisplayObject>();
            List<MetaDisplayObject> all = new List<MetaDisplayObject>();
            foreach (string rawLine in text.Split('\n'))
            {
                string line = rawLine.TrimEnd('\r', ' ', '\t');
                // '#' starts a comment that runs to the end of the line, so a comment-only line is
                // skipped as blank.
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash).TrimEnd();
                if (line.Trim().Length == 0)
                    continue;
                // Two spaces per level with integer division: four spaces give depth 2, three give
                // depth 1. A line more than one level deeper than the last fails at parents[depth
                // - 1].
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                string[] words = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                MetaDisplayObject meta = new MetaDisplayObject();
                int next;
                if (depth == 0)
                {
                    // "GROUP INDEX ClassName options" or, for a symbol with no class, "ClassName options".
                    int group;
                    // A numeric first word marks a stored symbol: "3 7 Hero frames=4" is filed as
                    // "3:7" with class Hero, and its options start at word 3.
                    if (int.TryParse(words[0], out group))
                    {
                        meta.className = words[2];
                        _symbols[group + ":" + words[1]] = meta;
                        next = 3;
                    }
                    else
                    {
                        meta.className = words[0];
                        _library[meta.className] = meta;
                        next = 1;
                    }
                    parents.Clear();
                }
                else
                {
                    // "name kind [ClassName] options"
                    meta.name = words[0];
                    meta.kind = words[1];
                    next = 2;
                    // The third word is a class only if it has no '=': "hero clip Hero at=10,20"
                    // sets Hero, while "hero clip at=10,20" sets none.
                    if (words.Length > 2 && words[2].IndexOf('=') < 0)
                        meta.className = words[next++];
                    parents[depth - 1].children.Add(meta);
                }
                for (; next < words.Length; next++)
                    SetOption(meta, words[next]);
                // Trims the stack so that it ends with this line, ready to parent the next deeper
                // one.
                if (parents.Count > depth)
                    parents.RemoveRange(depth, parents.Count - depth);
                parents.Add(meta);
                all.Add(meta);
            }
            // Waits until every line is read, since an entry may name a library symbol defined
            // further down.
            foreach (MetaDisplayObject meta in all)
                Expand(meta);
        }

        private void SetOption(MetaDisplayObject meta, string option)
        {
            // A word without '=' makes eq -1, and Substring throws.
            int eq = option.IndexOf('=');
            string key = option.Substring(0, eq);
            string[] values = option.Substring(eq + 1).Split(',');
            if (key == "frames")
                meta.totalFrames = int.Parse(values[0]);
            else if (key == "labels")
                foreach (string label in values)
                {
                    string[] pair = label.Split(':');
                    // "labels=run:1,jump:5" maps run to frame 1 and jump to frame 5.
                    meta.labels[pair[0]] = int.Parse(pair[1]);
                }
            else if (key == "stops")
                foreach (string frame in values)
                    meta.stops.Add(int.Parse(frame));
            else if (key == "at")
            {
                // The invariant culture reads '.' as the decimal point whatever the machine's
                // locale.
                meta.x = float.Parse(values[0], CultureInfo.InvariantCulture);
                meta.y = float.Parse(values[1], CultureInfo.InvariantCulture);
            }
            else if (key == "size")
            {
                meta.width = float.Parse(values[0], CultureInfo.InvariantCulture);
                meta.height = float.Parse(values[1], CultureInfo.InvariantCulture);
            }
            else if (key == "use")
                _uses[meta] = values[0];
            else
                throw new Exception("Resources/symbols: unknown option " + option);
        }

        /// <summary>
        /// A child naming a classless symbol (as its class or through use=) takes that symbol's
        /// frames, labels and size where its own line sets none, and its children before its own.
        /// </summary>
        private void Expand(MetaDisplayObject meta)
        {
            string name;
            MetaDisplayObject source;
            if (!_uses.TryGetValue(meta, out name))
                name = meta.className;
            // The visit is recorded before the library check. An entry with no library match, or a
            // library entry naming itself, keeps its own data.
            if (!_expanded.Add(meta) || !_library.TryGetValue(name, out source) || source == meta)
                return;
            // The source is merged first, so what it took from its own source passes on too.
            Expand(source);
            // A totalFrames of 1 counts as unset and is replaced.
            if (meta.totalFrames == 1)
                meta.totalFrames = source.totalFrames;
            if (meta.labels.Count == 0)
                meta.labels = source.labels;
            if (meta.stops.Count == 0)
                meta.stops = source.stops;
            if (meta.children.Count == 0)
                meta.children = source.children;
            else
                meta.children.InsertRange(0, source.children);
            // The size is taken only when both width and height are zero.
            if (meta.width == 0 && meta.height == 0)
            {
                meta.width = source.width;
                meta.height = source.height;
            }
        }
    }
}
