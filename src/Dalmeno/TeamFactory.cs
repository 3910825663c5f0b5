using System;

namespace Dalmeno
{
    /// <summary>The teams of the battle's collisions: the hero's side, the enemies, the items the hero's shots pick up.</summary>
    [Serializable]
    public class TeamFactory
    {
        public int ALLY1_TEAM = 0;
        public int ENEMY1_TEAM = 1;
        public int ALLY_ITEM_TEAM = 2;
    }
}
