using System;

namespace CompilerGenerated
{
    /// <summary>
    /// A mouse listener passed without a cast (ShopView, TrophySelectorView) and the wrapper DisplayObject puts around a plain Action&lt;MouseEvent&gt;. Wrappers are equal when they wrap equal delegates
    /// (the same method on the same object), so removeEventListener finds a listener by a new wrapper.
    /// </summary>
    public sealed class an : Boo.Lang.ICallable
    {
        private readonly Action<Dalmeno.MouseEvent> _handler;

        public an(Action<Dalmeno.MouseEvent> handler)
        {
            _handler = handler;
        }

        public object Call(object[] args)
        {
            _handler(args != null && args.Length > 0 ? args[0] as Dalmeno.MouseEvent : null);
            return null;
        }

        public override bool Equals(object obj)
        {
            an other = obj as an;
            return other != null && Equals(_handler, other._handler);
        }

        public override int GetHashCode()
        {
            return _handler == null ? 0 : _handler.GetHashCode();
        }
    }
}
