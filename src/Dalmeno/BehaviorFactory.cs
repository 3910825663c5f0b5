using System;

namespace Dalmeno
{
    /// <summary>The registry of the behaviour classes.</summary>
    [Serializable]
    public class BehaviorFactory : ObjectFactory
    {
    }
}
