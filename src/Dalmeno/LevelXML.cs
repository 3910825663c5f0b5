using System;

namespace Dalmeno
{
    /// <summary>
    /// The level's data: its name and its number of waves (the story runs to
    /// wave 30, where the three bosses come; the waves after it go on without end).
    /// </summary>
    public class LevelXML
    {
        public static string LEVEL_XML = "<level name=\"A1_Outside\" waves=\"30\" />";
    }
}
