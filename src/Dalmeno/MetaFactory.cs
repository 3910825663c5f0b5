using System;

namespace Dalmeno
{
    /// <summary>The registry of the meta data classes MetaManager makes.</summary>
    [Serializable]
    public class MetaFactory : ObjectFactory
    {
    }
}
