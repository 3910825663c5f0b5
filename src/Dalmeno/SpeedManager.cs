using System;

namespace Dalmeno
{
    /// <summary>The battle's time scale: every move, wait and cooldown is multiplied by GetSpeed().</summary>
    [Serializable]
    public class SpeedManager
    {
        public float speed = 1;

        public float GetSpeed()
        {
            return speed;
        }
    }
}
