using System;

namespace Dalmeno
{
    /// <summary>
    /// The gameplay context handed to every object a manager makes (Init(meta, context)): the
    /// battle's layer, camera, time scale, teams and managers.
    /// </summary>
    [Serializable]
    public class Game
    {
        public Layer actionLayer;
        public GameCamera camera;
        public SpeedManager speedManager = new SpeedManager();
        public TeamFactory teamFactory = new TeamFactory();
        public AmmoManager ammoManager;
        public BehaviorManager behaviorManager;
        public ItemManager itemManager;
        public WeaponManager weaponManager;
        public SK_GameEffectManager gameEffectManager;

        /// <summary>The actor the player controls; none in a bare game.</summary>
        public virtual Actor GetPlayer1()
        {
            return null;
        }
    }
}
