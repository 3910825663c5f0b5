using System;

namespace Dalmeno
{
    /// <summary>
    /// A data record made by MetaManager; instanceType is the id of the logic class that a manager
    /// makes from it.
    /// </summary>
    [Serializable]
    public class MetaObject
    {
        public int instanceType = -1;

        public virtual void Init(MetaObject metaObject, Game context)
        {
        }

        public virtual void cloneAttributes(MetaObject metaObject)
        {
            instanceType = metaObject.instanceType;
        }
    }
}
