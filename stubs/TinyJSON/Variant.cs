// Stand-in replacement for the TinyJSON library, written from the project's own calls to it:
// the loaded JSON tree (Variant and its Proxy* node types) and its conversions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace TinyJSON
{
	/// <summary>
	/// A node of a loaded JSON tree. JSON null is a C# null, so a missing key and a null value both
	/// read as null. Scalars convert to the C# primitives both implicitly and by cast; a string
	/// converts to a number by parsing, a number to a string by invariant formatting, and an
	/// object or array to a string as its JSON text.
	/// </summary>
	public abstract class Variant
	{
		public virtual Variant this[string key]
		{
			get { throw new InvalidCastException(GetType().Name + " has no string keys."); }
			set { throw new InvalidCastException(GetType().Name + " has no string keys."); }
		}

		public virtual Variant this[int index]
		{
			get { throw new InvalidCastException(GetType().Name + " has no index."); }
			set { throw new InvalidCastException(GetType().Name + " has no index."); }
		}

		public T Make<T>() => (T)Decoder.Decode(this, typeof(T));

		/// <summary>The value of a scalar: long, double, string or bool.</summary>
		internal virtual object Scalar
		{
			get { throw new InvalidCastException(GetType().Name + " is not a scalar."); }
		}

		/// <summary>The tree as plain values: Dictionary&lt;string, object&gt;, List&lt;object&gt; or a scalar.</summary>
		internal abstract object ToPlain();

		private static object To(Variant v, Type type)
		{
			if (v is null)
			{
				throw new InvalidCastException("JSON null cannot be converted to " + type.Name + ".");
			}
			return Decoder.Primitive(v, type);
		}

		public static implicit operator string(Variant v) => v is null ? null : v.ToString();

		public static implicit operator bool(Variant v) => (bool)To(v, typeof(bool));

		public static implicit operator int(Variant v) => (int)To(v, typeof(int));

		public static implicit operator long(Variant v) => (long)To(v, typeof(long));

		public static implicit operator float(Variant v) => (float)To(v, typeof(float));

		public static implicit operator double(Variant v) => (double)To(v, typeof(double));
	}

	public sealed class ProxyString : Variant
	{
		private readonly string value;

		public ProxyString(string value) => this.value = value ?? string.Empty;

		internal override object Scalar => value;

		internal override object ToPlain() => value;

		public override string ToString() => value;
	}

	public sealed class ProxyNumber : Variant
	{
		private readonly object value;

		public ProxyNumber(long value) => this.value = value;

		public ProxyNumber(double value) => this.value = value;

		/// <summary>Holds a long for JSON integers that fit, otherwise a double.</summary>
		internal override object Scalar => value;

		internal override object ToPlain() => value;

		public override string ToString() => ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
	}

	public sealed class ProxyBoolean : Variant
	{
		private readonly bool value;

		public ProxyBoolean(bool value) => this.value = value;

		internal override object Scalar => value;

		internal override object ToPlain() => value;

		public override string ToString() => value ? "true" : "false";
	}

	/// <summary>A JSON object; keys keep the order in which they were first added.</summary>
	public sealed class ProxyObject : Variant, IEnumerable<KeyValuePair<string, Variant>>
	{
		private readonly Dictionary<string, Variant> dict = new Dictionary<string, Variant>();

		/// <summary>Reads null for a missing key; setting adds or replaces.</summary>
		public override Variant this[string key]
		{
			get
			{
				Variant item;
				dict.TryGetValue(key, out item);
				return item;
			}
			set { dict[key] = value; }
		}

		public bool ContainsKey(string key) => dict.ContainsKey(key);

		public Dictionary<string, Variant>.KeyCollection Keys => dict.Keys;

		public bool TryGetValue(string key, out Variant item) => dict.TryGetValue(key, out item);

		/// <summary>
		/// Follows the keys through nested objects (002 Manifest.GetValue calls this); null when a
		/// key is missing or an inner value is not an object.
		/// </summary>
		public Variant GetValueForKeys(params string[] keys)
		{
			Variant current = this;
			foreach (string key in keys)
			{
				ProxyObject obj = current as ProxyObject;
				if (obj == null)
				{
					return null;
				}
				current = obj[key];
			}
			return current;
		}

		public IEnumerator<KeyValuePair<string, Variant>> GetEnumerator() => dict.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => dict.GetEnumerator();

		internal override object ToPlain()
		{
			Dictionary<string, object> plain = new Dictionary<string, object>();
			foreach (KeyValuePair<string, Variant> pair in dict)
			{
				plain[pair.Key] = pair.Value is null ? null : pair.Value.ToPlain();
			}
			return plain;
		}

		public override string ToString() => JSON.DumpVariant(this);
	}

	public sealed class ProxyArray : Variant, IEnumerable<Variant>
	{
		private readonly List<Variant> list = new List<Variant>();

		public override Variant this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		public int Count => list.Count;

		public void Add(Variant item)
		{
			list.Add(item);
		}

		public IEnumerator<Variant> GetEnumerator() => list.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

		internal override object ToPlain()
		{
			List<object> plain = new List<object>(list.Count);
			foreach (Variant item in list)
			{
				plain.Add(item is null ? null : item.ToPlain());
			}
			return plain;
		}

		public override string ToString() => JSON.DumpVariant(this);
	}
}
