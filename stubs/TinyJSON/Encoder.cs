// Stand-in replacement for the TinyJSON library, written from the project's own calls to it:
// JSON.Dump, which writes any object as JSON text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace TinyJSON
{
	/// <summary>
	/// Writes null, strings, bools, numbers (invariant culture), enums (numbers, or names with
	/// EnumAsString), DateTime (ISO 8601 string), Variant trees, dictionaries (keys by ToString),
	/// other enumerables as arrays, and any other class or struct as an object of its Members.
	/// No type hints are ever written.
	/// </summary>
	internal sealed class Encoder
	{
		private const int MaxDepth = 128;

		private readonly StringBuilder builder = new StringBuilder();
		private readonly EncoderOptions options;
		private int depth;

		private Encoder(EncoderOptions options)
		{
			this.options = options;
		}

		public static string Encode(object value, EncoderOptions options)
		{
			Encoder encoder = new Encoder(options);
			encoder.Write(value);
			return encoder.builder.ToString();
		}

		private bool Has(EncoderOptions option) => (options & option) == option;

		private void Write(object value)
		{
			switch (value)
			{
				case null:
					builder.Append("null");
					return;
				case string text:
					WriteString(text);
					return;
				case ProxyString _:
				case char _:
					WriteString(value.ToString());
					return;
				case bool flag:
					builder.Append(flag ? "true" : "false");
					return;
				case ProxyNumber _:
				case ProxyBoolean _:
					builder.Append(value.ToString());
					return;
				case DateTime time:
					WriteString(time.ToString("o", CultureInfo.InvariantCulture));
					return;
				case Enum _ when Has(EncoderOptions.EnumAsString):
					WriteString(value.ToString());
					return;
				case Enum _:
					Write(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture));
					return;
				case double real when double.IsNaN(real) || double.IsInfinity(real):
				case float single when float.IsNaN(single) || float.IsInfinity(single):
					builder.Append("null");
					return;
			}
			if (value.GetType().IsPrimitive || value is decimal)
			{
				builder.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
				return;
			}

			if (++depth > MaxDepth)
			{
				throw new InvalidOperationException("JSON.Dump: nesting deeper than " + MaxDepth + " (a reference cycle?).");
			}
			if (value is ProxyObject)
			{
				WriteObject(Entries((ProxyObject)value));
			}
			else if (value is IDictionary)
			{
				WriteObject(Entries((IDictionary)value));
			}
			else if (value is IEnumerable)
			{
				WriteArray((IEnumerable)value);
			}
			else
			{
				WriteObject(Entries(value));
			}
			depth--;
		}

		private static IEnumerable<KeyValuePair<string, object>> Entries(ProxyObject obj)
		{
			foreach (KeyValuePair<string, Variant> pair in obj)
			{
				yield return new KeyValuePair<string, object>(pair.Key, pair.Value);
			}
		}

		private static IEnumerable<KeyValuePair<string, object>> Entries(IDictionary dict)
		{
			foreach (DictionaryEntry entry in dict)
			{
				yield return new KeyValuePair<string, object>(Convert.ToString(entry.Key, CultureInfo.InvariantCulture), entry.Value);
			}
		}

		/// <summary>The Members of a class or struct; null ones are left out with OmitNullMembers.</summary>
		private IEnumerable<KeyValuePair<string, object>> Entries(object value)
		{
			foreach (Member member in Member.Of(value.GetType(), Has(EncoderOptions.EnforceHierarchyOrder)))
			{
				object memberValue = member.CanRead ? member.GetValue(value) : null;
				if (member.CanRead && (memberValue != null || !Has(EncoderOptions.OmitNullMembers)))
				{
					yield return new KeyValuePair<string, object>(member.Name, memberValue);
				}
			}
		}

		private void WriteObject(IEnumerable<KeyValuePair<string, object>> entries)
		{
			int count = 0;
			builder.Append('{');
			foreach (KeyValuePair<string, object> entry in entries)
			{
				if (count++ > 0)
				{
					builder.Append(',');
				}
				NewLine(depth);
				WriteString(entry.Key);
				builder.Append(Has(EncoderOptions.PrettyPrint) ? ": " : ":");
				Write(entry.Value);
			}
			End('}', count);
		}

		private void WriteArray(IEnumerable items)
		{
			int count = 0;
			builder.Append('[');
			foreach (object item in items)
			{
				if (count++ > 0)
				{
					builder.Append(',');
				}
				NewLine(depth);
				Write(item);
			}
			End(']', count);
		}

		private void End(char close, int count)
		{
			if (count > 0)
			{
				NewLine(depth - 1);
			}
			builder.Append(close);
		}

		private void NewLine(int indent)
		{
			if (Has(EncoderOptions.PrettyPrint))
			{
				builder.Append('\n');
				builder.Append('\t', indent);
			}
		}

		private void WriteString(string text)
		{
			builder.Append('"');
			foreach (char c in text)
			{
				switch (c)
				{
					case '"': builder.Append("\\\""); break;
					case '\\': builder.Append("\\\\"); break;
					case '\b': builder.Append("\\b"); break;
					case '\f': builder.Append("\\f"); break;
					case '\n': builder.Append("\\n"); break;
					case '\r': builder.Append("\\r"); break;
					case '\t': builder.Append("\\t"); break;
					default:
						if (c < ' ')
						{
							builder.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
						}
						else
						{
							builder.Append(c);
						}
						break;
				}
			}
			builder.Append('"');
		}
	}
}
