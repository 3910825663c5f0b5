namespace Dalmeno
{
    /// <summary>
    /// AS3's MouseEvent: mouse events bubble from the touched object up through its parents to the stage.
    /// </summary>
    public class MouseEvent : FlashEvent
    {
        public static string MOUSE_DOWN = "mouseDown";
        public static string MOUSE_UP = "mouseUp";
        public static string MOUSE_OVER = "mouseOver";
        public static string MOUSE_OUT = "mouseOut";
        public static string MOUSE_MOVE = "mouseMove";

        public MouseEvent(string type, bool bubbles = true) : base(type, bubbles)
        {
        }
    }
}
