namespace Dalmeno
{
    /// <summary>
    /// AS3's Event: a type name, whether it travels up to the parents, and the object it was sent to.
    /// </summary>
    public class FlashEvent
    {
        public static string ADDED_TO_STAGE = "addedToStage";
        public static string REMOVED_FROM_STAGE = "removedFromStage";
        public static string ENTER_FRAME = "enterFrame";
        public static string DEACTIVATE = "deactivate";

        public string type;
        public bool bubbles;
        /// <summary>The object the event was dispatched to.</summary>
        public object target;
        /// <summary>The object whose listeners are running now (differs from target while bubbling).</summary>
        public object currentTarget;

        public FlashEvent(string type, bool bubbles = false)
        {
            this.type = type;
            this.bubbles = bubbles;
        }
    }
}
