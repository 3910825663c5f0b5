using System;

namespace Dalmeno
{
    /// <summary>What a Behavior drives: Control(context, obj) is handed the actor as this.</summary>
    public interface IControllable
    {
    }
}
