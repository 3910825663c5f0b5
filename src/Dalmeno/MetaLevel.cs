using System;

namespace Dalmeno
{
    /// <summary>A level read from its data (LevelXML): its name and the number of waves it holds.</summary>
    [Serializable]
    public class MetaLevel : MetaObject
    {
        public string name;
        public int nbWaves;
    }
}
