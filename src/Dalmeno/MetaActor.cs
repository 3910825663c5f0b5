using System;

namespace Dalmeno
{
    /// <summary>An actor's meta data: where it starts, its speed and layer; hp, teams, behaviour and weapon are set by the subclasses.</summary>
    [Serializable]
    public class MetaActor : MetaObject
    {
        public float x;
        public float y;
        public float vx;
        public float vy;
        public MetaLayer metaLayer;

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            x = y = vx = vy = 0;
            metaLayer = null;
        }

    }
}
