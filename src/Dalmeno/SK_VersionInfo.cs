namespace Dalmeno
{
    /// <summary>
    /// This game's build settings: not a console build, so aiming follows the mouse.
    /// </summary>
    public class SK_VersionInfo : VersionInfo
    {
        public static bool IsConsole()
        {
            return false;
        }
    }
}
