using System;

namespace Dalmeno
{
    /// <summary>Makes the enemies (the classes of its EnemyFactory) and keeps the live ones.</summary>
    [Serializable]
    public class EnemyManager : FactoryObjectManager
    {
        public EnemyManager(Game context, EnemyFactory enemyFactory)
            : base(context, enemyFactory)
        {
        }
    }
}
