using System;

namespace Dalmeno
{
    /// <summary>Makes the items of the battle (the classes of its ItemFactory) and keeps the live ones.</summary>
    [Serializable]
    public class ItemManager : FactoryObjectManager
    {
        public ItemManager(Game context, ItemFactory itemFactory)
            : base(context, itemFactory)
        {
        }
    }
}
