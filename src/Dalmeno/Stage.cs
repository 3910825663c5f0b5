namespace Dalmeno
{
    /// <summary>
    /// The root of the display tree. Whoever reads the mouse keeps mouseX/mouseY (stage coordinates)
    /// up to date and dispatches the stage's mouse, DEACTIVATE and FOCUS_OUT events.
    /// </summary>
    public class Stage : DisplayObjectContainer
    {
        public float mouseX;
        public float mouseY;
    }
}
