using System;

namespace Dalmeno
{
    /// <summary>What drives an actor each frame (Control); a bare Behavior does nothing.</summary>
    [Serializable]
    public class Behavior : FactoryObject
    {
        public Behavior()
        {
        }

        public virtual void Control(Game context, IControllable obj)
        {
        }
    }
}
