namespace Dalmeno
{
    /// <summary>
    /// AS3's FocusEvent; the stage sends FOCUS_OUT when the player leaves the game.
    /// </summary>
    public class FocusEvent : FlashEvent
    {
        public static string FOCUS_OUT = "focusOut";

        public FocusEvent(string type, bool bubbles = false) : base(type, bubbles)
        {
        }
    }
}
