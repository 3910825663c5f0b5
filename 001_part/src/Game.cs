using System;

namespace Dalmeno
{
    /// <summary>
    /// The gameplay context handed to every object a manager makes (Init(meta, context)).
    /// </summary>
    [Serializable]
    public class Game
    {
    }
}
