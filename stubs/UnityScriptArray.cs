// Stand-in for the UnityScript runtime (UnityScript.Lang): its growable Array of objects, which
// compiled UnityScript uses. Written from the callers; only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> _items = new List<object>();

		public Array() { }

		public Array(params object[] items)
		{
			_items.AddRange(items);
		}

		public static implicit operator Array(System.Array a)
		{
			if (a == null)
				return null;
			Array r = new Array();
			foreach (object o in a)
				r._items.Add(o);
			return r;
		}

		public static implicit operator object[](Array a)
		{
			return a == null ? null : a._items.ToArray();
		}

		public object this[int index]
		{
			get { return _items[index]; }
			set
			{
				while (_items.Count <= index)
					_items.Add(null);
				_items[index] = value;
			}
		}

		public int length
		{
			get { return _items.Count; }
			set
			{
				if (value < _items.Count)
					_items.RemoveRange(value, _items.Count - value);
				while (_items.Count < value)
					_items.Add(null);
			}
		}

		public int push(object value)
		{
			_items.Add(value);
			return _items.Count;
		}

		public int push(object value, params object[] values)
		{
			_items.Add(value);
			_items.AddRange(values);
			return _items.Count;
		}

		public int Push(object value) { return push(value); }

		public void Add(object value) { _items.Add(value); }

		public object pop()
		{
			if (_items.Count == 0)
				return null;
			object o = _items[_items.Count - 1];
			_items.RemoveAt(_items.Count - 1);
			return o;
		}

		public object shift()
		{
			if (_items.Count == 0)
				return null;
			object o = _items[0];
			_items.RemoveAt(0);
			return o;
		}

		public void Unshift(object item, params object[] items)
		{
			_items.InsertRange(0, items);
			_items.Insert(0, item);
		}

		// Takes deleteCount items out at start and puts items there instead.
		public void splice(int start, int deleteCount, params object[] items)
		{
			_items.RemoveRange(start, System.Math.Min(deleteCount, _items.Count - start));
			_items.InsertRange(start, items);
		}

		public void Clear() { _items.Clear(); }

		public void RemoveAt(int index) { _items.RemoveAt(index); }

		public void Remove(object value) { _items.Remove(value); }

		public void sort(Comparison<object> comparison) { _items.Sort(comparison); }

		public string join(string separator) { return string.Join(separator, _items); }

		public System.Array ToBuiltin(Type type)
		{
			System.Array a = System.Array.CreateInstance(type, _items.Count);
			for (int i = 0; i < _items.Count; i++)
				a.SetValue(_items[i], i);
			return a;
		}

		public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }

		public override string ToString() { return join(","); }
	}
}
