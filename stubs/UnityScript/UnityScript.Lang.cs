// Stand-in for UnityScript's runtime library (namespace UnityScript.Lang), as the compiled
// UnityScript (.js) scripts call it: the dynamic Array, Extensions.get_length, and
// UnityRuntimeServices (the enumerators behind `for (x in y)` loops, which write a changed element
// back into the array it came from). Boo.Lang (NuGet) supplies RuntimeServices, Hash and the rest.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable, untyped array.</summary>
	public class Array : CollectionBase
	{
		public int length { get { return Count; } }

		public object this[int index]
		{
			get { return InnerList[index]; }
			set { InnerList[index] = value; }
		}

		public void Add(object value) { InnerList.Add(value); }

		/// <summary>Appends the value and returns the new length.</summary>
		public int Push(object value) { InnerList.Add(value); return Count; }

		/// <summary>A new Array: this one's elements followed by those of each collection, in order.</summary>
		public Array Concat(ICollection items, params ICollection[] more)
		{
			var result = new Array();
			result.InnerList.AddRange(InnerList);
			if (items != null) result.InnerList.AddRange(items);
			foreach (ICollection c in more)
				if (c != null) result.InnerList.AddRange(c);
			return result;
		}

		/// <summary>A typed .NET array of the elements; an element that isn't of the type throws.</summary>
		public System.Array ToBuiltin(Type type) { return InnerList.ToArray(type); }
	}

	public static class Extensions
	{
		/// <summary>UnityScript's `array.length`.</summary>
		public static int get_length(System.Array a) { return a.Length; }
	}

	public static class UnityRuntimeServices
	{
		/// <summary>
		/// The enumerator of a `for (x in obj)` loop. Arrays of value types and UnityScript Arrays get
		/// one that Update can write through; null loops over nothing.
		/// </summary>
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null) return new object[0].GetEnumerator();
			var array = obj as System.Array;
			if (obj is Array || (array != null && array.GetType().GetElementType().IsValueType))
				return new ListUpdateableEnumerator((IList)obj);
			var enumerable = obj as IEnumerable;
			if (enumerable != null) return enumerable.GetEnumerator();
			var enumerator = obj as IEnumerator;
			if (enumerator != null) return enumerator;
			throw new ArgumentException("Cannot iterate over " + obj.GetType().FullName);
		}

		/// <summary>Stores the loop variable's new value back at the enumerator's current position.</summary>
		public static void Update(IEnumerator e, object newValue)
		{
			var updateable = e as ListUpdateableEnumerator;
			if (updateable != null) updateable.Update(newValue);
		}

		sealed class ListUpdateableEnumerator : IEnumerator
		{
			readonly IList list;
			int index = -1;

			public ListUpdateableEnumerator(IList list) { this.list = list; }

			public object Current { get { return list[index]; } }
			public bool MoveNext() { return ++index < list.Count; }
			public void Reset() { index = -1; }
			public void Update(object newValue) { list[index] = newValue; }
		}
	}
}
