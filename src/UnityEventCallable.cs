using System;
using Boo.Lang;

/// <summary>
/// A listener taking a UnityEngine.Event (KeyManager.Deactivate, LoadingShower.onUpdate) as a Boo
/// callable; the Flash event sent is no UnityEngine.Event, so the handler gets null. Wrappers are
/// equal when they wrap equal delegates (the same method on the same object), so
/// removeEventListener finds a listener by a new wrapper.
/// </summary>
[Serializable]
public sealed class UnityEventCallable : ICallable
{
	private readonly Action<UnityEngine.Event> _handler;

	public UnityEventCallable(Action<UnityEngine.Event> handler)
	{
		_handler = handler;
	}

	public object Call(object[] args)
	{
		_handler(args != null && args.Length > 0 ? args[0] as UnityEngine.Event : null);
		return null;
	}

	public override bool Equals(object obj)
	{
		UnityEventCallable other = obj as UnityEventCallable;
		return other != null && Equals(_handler, other._handler);
	}

	public override int GetHashCode()
	{
		return _handler == null ? 0 : _handler.GetHashCode();
	}
}
