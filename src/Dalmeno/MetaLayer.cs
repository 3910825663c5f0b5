using System;

namespace Dalmeno
{
    /// <summary>Names a game layer in the meta data (actors, ammo, effects are made on the layer it names).</summary>
    [Serializable]
    public class MetaLayer
    {
        [NonSerialized]
        public Layer layer;

        public MetaLayer(Layer layer)
        {
            this.layer = layer;
        }
    }
}
