using System;

namespace Dalmeno
{
    /// <summary>The registry of the screen classes ScreenManager shows.</summary>
    [Serializable]
    public class ScreenFactory : ObjectFactory
    {
    }
}
