/*
 * Typed wrapper over FactoryObjectManager. The MetaBehavior goes through the shared factory-object
 * creation and the result is cast to Behavior. Destroying hands the behaviour back to the same
 * base.
 */
using System;

namespace Dalmeno
{
    /// <summary>Makes the behaviour class a MetaBehavior names, and ends it.</summary>
    [Serializable]
    public class BehaviorManager : FactoryObjectManager
    {
        public BehaviorManager(Game context, BehaviorFactory behaviorFactory)
            : base(context, behaviorFactory)
        {
        }

        public Behavior CreateBehavior(MetaBehavior metaBehavior)
        {
            return (Behavior)CreateFactoryObject(metaBehavior);
        }

        public void DestroyBehavior(Behavior behavior)
        {
            DestroyFactoryObject(behavior);
        }
    }
}
