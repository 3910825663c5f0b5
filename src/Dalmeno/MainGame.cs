namespace Dalmeno
{
    /// <summary>
    /// The document class: the root clip that sits on the Stage and holds the game's display tree.
    /// </summary>
    public class MainGame : MovieClip
    {
    }
}
