using System;

namespace CompilerGenerated
{
    /// <summary>
    /// A FlashEvent listener (LoadingShower's stage listeners) as a Boo callable. Wrappers are equal when they wrap equal delegates
    /// (the same method on the same object), so removeEventListener finds a listener by a new wrapper.
    /// </summary>
    public sealed class ag : Boo.Lang.ICallable
    {
        private readonly Action<Dalmeno.FlashEvent> _handler;

        public ag(Action<Dalmeno.FlashEvent> handler)
        {
            _handler = handler;
        }

        public object Call(object[] args)
        {
            _handler(args != null && args.Length > 0 ? args[0] as Dalmeno.FlashEvent : null);
            return null;
        }

        public override bool Equals(object obj)
        {
            ag other = obj as ag;
            return other != null && Equals(_handler, other._handler);
        }

        public override int GetHashCode()
        {
            return _handler == null ? 0 : _handler.GetHashCode();
        }
    }
}
