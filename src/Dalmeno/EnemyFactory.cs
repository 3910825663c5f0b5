using System;

namespace Dalmeno
{
    /// <summary>The registry of the enemy classes: a game's factory registers them in AddGameClass.</summary>
    [Serializable]
    public class EnemyFactory : ObjectFactory
    {
        public EnemyFactory()
        {
            AddGameClass();
        }

        /// <summary>The framework has no enemy class of its own to register first.</summary>
        protected virtual void AddGameClass()
        {
        }
    }
}
