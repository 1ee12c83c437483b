// Replacement of UnityScript.Lang: the JavaScript-like Array and the enumerator that the compiled
// scripts walk it with, written from the game's callers.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }

		// Reads null past the end; setting past the end grows the array.
		public object this[int index]
		{
			get { return index >= 0 && index < items.Count ? items[index] : null; }
			set
			{
				while (items.Count <= index)
					items.Add(null);
				items[index] = value;
			}
		}

		public int push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public int Push(object value)
		{
			return push(value);
		}

		public Array splice(int index, int howmany, params object[] items)
		{
			Array removed = new Array();
			howmany = System.Math.Max(0, System.Math.Min(howmany, this.items.Count - index));
			for (int i = 0; i < howmany; i++)
				removed.push(this.items[index + i]);
			this.items.RemoveRange(index, howmany);
			this.items.InsertRange(index, items);
			return removed;
		}

		// The items in a built-in array of the given element type.
		public System.Array ToBuiltin(System.Type type)
		{
			System.Array builtin = System.Array.CreateInstance(type, items.Count);
			((ICollection) items).CopyTo(builtin, 0);
			return builtin;
		}

		public static implicit operator Array(System.Array values)
		{
			Array array = new Array();
			foreach (object value in values)
				array.push(value);
			return array;
		}
	}

	public static class UnityRuntimeServices
	{
		// Walks by index, so a splice during the walk does not throw: the next item may be skipped.
		public static IEnumerator GetEnumerator(object obj)
		{
			return obj is Array ? new Walk((Array) obj) : ((IEnumerable) obj).GetEnumerator();
		}

		// Writes the value back to the current slot.
		public static void Update(IEnumerator e, object newValue)
		{
			if (e is Walk)
				((Walk) e).array[((Walk) e).index] = newValue;
		}

		class Walk : IEnumerator
		{
			internal readonly Array array;
			internal int index = -1;

			internal Walk(Array array)
			{
				this.array = array;
			}

			public object Current { get { return array[index]; } }

			public bool MoveNext()
			{
				return ++index < array.length;
			}

			public void Reset()
			{
				index = -1;
			}
		}
	}
}
