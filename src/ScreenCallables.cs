/*
 * Adapters that let typed C# handlers stand behind Boo's ICallable, whose Call receives untyped
 * arguments. Each wrapper takes the first argument, casts or converts it, invokes the handler and
 * returns null. Equals and GetHashCode follow the wrapped delegate, so a fresh wrapper around the
 * same method equals the one registered earlier.
 */
using System;
using Boo.Lang;

[Serializable]
public sealed class MouseEventCallable : ICallable
{
	private readonly Action<MouseEvent> _handler;

	public MouseEventCallable(Action<MouseEvent> handler)
	{
		_handler = handler;
	}

	public object Call(object[] args)
	{
		// A missing or non-MouseEvent first argument reaches the handler as null, so handlers must
		// not rely on the event being present.
		_handler(args != null && args.Length > 0 ? args[0] as MouseEvent : null);
		return null;
	}

	public override bool Equals(object obj)
	{
		MouseEventCallable other = obj as MouseEventCallable;
		return other != null && Equals(_handler, other._handler);
	}

	public override int GetHashCode()
	{
		return _handler == null ? 0 : _handler.GetHashCode();
	}
}

[Serializable]
public sealed class FlashEventCallable : ICallable
{
	private readonly Action<FlashEvent> _handler;

	public FlashEventCallable(Action<FlashEvent> handler)
	{
		_handler = handler;
	}

	public object Call(object[] args)
	{
		_handler(args != null && args.Length > 0 ? args[0] as FlashEvent : null);
		return null;
	}

	public override bool Equals(object obj)
	{
		FlashEventCallable other = obj as FlashEventCallable;
		return other != null && Equals(_handler, other._handler);
	}

	public override int GetHashCode()
	{
		return _handler == null ? 0 : _handler.GetHashCode();
	}
}

[Serializable]
public sealed class ActionCallable : ICallable
{
	private readonly Action _handler;

	public ActionCallable(Action handler)
	{
		_handler = handler;
	}

	public object Call(object[] args)
	{
		// Arguments are ignored, so callbacks built with a payload still call a parameterless
		// handler.
		_handler();
		return null;
	}

	public override bool Equals(object obj)
	{
		ActionCallable other = obj as ActionCallable;
		return other != null && Equals(_handler, other._handler);
	}

	public override int GetHashCode()
	{
		return _handler == null ? 0 : _handler.GetHashCode();
	}
}

[Serializable]
public sealed class IntCallable : ICallable
{
	private readonly Action<int> _handler;

	public IntCallable(Action<int> handler)
	{
		_handler = handler;
	}

	public object Call(object[] args)
	{
		// Missing arguments give 0; Convert.ToInt32 also turns a boxed number or numeric string
		// into an int and throws on anything it cannot convert.
		_handler(args != null && args.Length > 0 ? Convert.ToInt32(args[0]) : 0);
		return null;
	}

	public override bool Equals(object obj)
	{
		IntCallable other = obj as IntCallable;
		return other != null && Equals(_handler, other._handler);
	}

	public override int GetHashCode()
	{
		return _handler == null ? 0 : _handler.GetHashCode();
	}
}
