using System;

namespace Dalmeno
{
    /// <summary>A behaviour's meta data: instanceType is the behaviour class, params its numbers (camera x, y).</summary>
    [Serializable]
    public class MetaBehavior : MetaObject
    {
        public float[] @params;
    }
}
