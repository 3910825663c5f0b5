using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// One stored display object as SymbolManager reads it from its data: what MovieClip.LoadFromMeta
    /// builds a clip from, and, as a child, what its parent makes in its place.
    /// </summary>
    public class MetaDisplayObject
    {
        /// <summary>Class to make for this object when it is a child ("" = plain object of its kind).</summary>
        public string className = "";
        /// <summary>Instance name inside its parent (what getChildByName finds).</summary>
        public string name = "";
        /// <summary>clip, text, shape or bitmap.</summary>
        public string kind = "clip";
        public int totalFrames = 1;
        /// <summary>Frame label to its frame, 1-based.</summary>
        public Dictionary<string, int> labels = new Dictionary<string, int>();
        /// <summary>Frames whose script stops the timeline (Flash's stop()), as a button's states have.</summary>
        public List<int> stops = new List<int>();
        public List<MetaDisplayObject> children = new List<MetaDisplayObject>();
        /// <summary>Place in the parent and size of the box (hit area, text box).</summary>
        public float x;
        public float y;
        public float width;
        public float height;
    }
}
