/*
 * Adapts any .NET delegate to the ICallable interface and calls it late-bound through
 * DynamicInvoke; two wrappers are equal when their delegates match on method and target.
 */
using System;
using Boo.Lang;

public sealed class CallableDelegate : ICallable
{
	private readonly Delegate _target;

	public CallableDelegate(Delegate target)
	{
		_target = target;
	}

	public object Call(object[] args)
	{
		return _target.DynamicInvoke(args);
	}

	public override bool Equals(object obj)
	{
		CallableDelegate other = obj as CallableDelegate;
		return other != null && Equals(_target, other._target);
	}

	public override int GetHashCode()
	{
		return _target != null ? _target.GetHashCode() : 0;
	}
}
