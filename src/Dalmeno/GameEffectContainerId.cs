using System;

namespace Dalmeno
{
    /// <summary>Where an effect goes on its layer: under the actors or over them.</summary>
    public class GameEffectContainerId
    {
        public static int BELOW = 0;
        public static int ABOVE = 1;
    }
}
