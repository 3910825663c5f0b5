using System;

namespace CompilerGenerated
{
    /// <summary>
    /// A listener taking a UnityEngine.Event (KeyManager.Deactivate, LoadingShower.onUpdate); the Flash event sent is no UnityEngine.Event, so the handler gets null. Wrappers are equal when they wrap equal delegates
    /// (the same method on the same object), so removeEventListener finds a listener by a new wrapper.
    /// </summary>
    public sealed class af : Boo.Lang.ICallable
    {
        private readonly Action<global::UnityEngine.Event> _handler;

        public af(Action<global::UnityEngine.Event> handler)
        {
            _handler = handler;
        }

        public object Call(object[] args)
        {
            _handler(args != null && args.Length > 0 ? args[0] as global::UnityEngine.Event : null);
            return null;
        }

        public override bool Equals(object obj)
        {
            af other = obj as af;
            return other != null && Equals(_handler, other._handler);
        }

        public override int GetHashCode()
        {
            return _handler == null ? 0 : _handler.GetHashCode();
        }
    }
}
