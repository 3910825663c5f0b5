using System;

namespace Dalmeno
{
    /// <summary>
    /// An object a FactoryObjectManager makes from a MetaObject: the manager makes the class
    /// registered under metaInfo.instanceType, then calls Init; Destroy ends it.
    /// </summary>
    [Serializable]
    public class FactoryObject
    {
        public MetaObject metaInfo;

        public virtual void Init(MetaObject metaInfo, Game context)
        {
            this.metaInfo = metaInfo;
        }

        public virtual void Destroy()
        {
        }
    }
}
