// Stand-in for the Boo runtime (Boo.Lang): the callable interface and the RuntimeServices helpers
// that compiled UnityScript calls. Written from the callers; only the members they use.
using System;
using System.Reflection;

namespace Boo.Lang
{
	public interface ICallable
	{
		object Call(object[] args);
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript's ==: Unity objects compare by Unity's own operator (a destroyed one equals null),
		// numbers by value, anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs))
				return true;
			if (lhs == null)
				return rhs is UnityEngine.Object r && r == null;
			if (rhs == null)
				return lhs is UnityEngine.Object l && l == null;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		static bool IsNumber(object o)
		{
			return o is int || o is float || o is double || o is long || o is short || o is byte || o is uint || o is decimal || o is sbyte || o is ushort || o is ulong;
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			if (toType == typeof(string))
				return value.ToString();
			foreach (MethodInfo m in value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
				if (m.Name == "op_Implicit" && m.ReturnType == toType)
					return m.Invoke(null, new object[] { value });
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType))
				return Convert.ChangeType(value, toType);
			throw new InvalidCastException("Cannot cast from '" + value.GetType() + "' to '" + toType + "'.");
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		public static bool UnboxBoolean(object value)
		{
			return Convert.ToBoolean(value);
		}
	}
}
