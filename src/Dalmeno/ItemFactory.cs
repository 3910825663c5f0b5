using System;

namespace Dalmeno
{
    /// <summary>The registry of the item classes (cash bonuses).</summary>
    [Serializable]
    public class ItemFactory : ObjectFactory
    {
    }
}
