// Stand-in replacement for the TinyJSON library, written from the project's own calls to it
// (JSON.Load/Dump/DumpVariant/MakeInto, EncoderOptions and the member attributes).
using System;
using System.Text.Json;

namespace TinyJSON
{
	/// <summary>
	/// Options for JSON.Dump. Type hints are never written, so NoTypeHints and OmitDynamicTypeInfo
	/// change nothing. (EncoderOptions)60 is OmitNullMembers | OmitDynamicTypeInfo | EnumAsString |
	/// EnforceHierarchyOrder.
	/// </summary>
	[Flags]
	public enum EncoderOptions
	{
		None = 0,
		/// <summary>Newlines and tab indentation.</summary>
		PrettyPrint = 1,
		NoTypeHints = 2,
		/// <summary>Fields and [Include] properties holding null are left out.</summary>
		OmitNullMembers = 4,
		OmitDynamicTypeInfo = 8,
		/// <summary>Enums are written as their names instead of their numbers.</summary>
		EnumAsString = 16,
		/// <summary>Members of base classes are written before those of derived classes.</summary>
		EnforceHierarchyOrder = 32
	}

	/// <summary>Encodes and decodes a property; fields are encoded without it.</summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class IncludeAttribute : Attribute
	{
	}

	/// <summary>Leaves a field or property out of encoding and decoding.</summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class ExcludeAttribute : Attribute
	{
	}

	/// <summary>Writes and reads a member under another JSON key.</summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class AliasAttribute : Attribute
	{
		public string Name { get; private set; }

		public AliasAttribute(string name) => Name = name;
	}

	/// <summary>
	/// Marks a method called after an object has been decoded. It takes no parameter, or one that
	/// receives the ProxyObject the object was decoded from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class AfterDecodeAttribute : Attribute
	{
	}

	public static class JSON
	{
		private static readonly JsonDocumentOptions ParseOptions = new JsonDocumentOptions
		{
			AllowTrailingCommas = true,
			CommentHandling = JsonCommentHandling.Skip,
			MaxDepth = 512
		};

		/// <summary>
		/// Parses JSON text into a Variant tree; JSON null becomes a C# null. Integers that fit in
		/// 64 bits are kept as long, other numbers as double. Malformed text throws.
		/// </summary>
		public static Variant Load(string json)
		{
			if (json == null)
			{
				throw new ArgumentNullException("json");
			}
			using (JsonDocument document = JsonDocument.Parse(json, ParseOptions))
			{
				return FromElement(document.RootElement);
			}
		}

		private static Variant FromElement(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					ProxyObject obj = new ProxyObject();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						obj[property.Name] = FromElement(property.Value);
					}
					return obj;
				case JsonValueKind.Array:
					ProxyArray array = new ProxyArray();
					foreach (JsonElement item in element.EnumerateArray())
					{
						array.Add(FromElement(item));
					}
					return array;
				case JsonValueKind.String:
					return new ProxyString(element.GetString());
				case JsonValueKind.Number:
					long integer;
					if (element.TryGetInt64(out integer))
					{
						return new ProxyNumber(integer);
					}
					return new ProxyNumber(element.GetDouble());
				case JsonValueKind.True:
					return new ProxyBoolean(true);
				case JsonValueKind.False:
					return new ProxyBoolean(false);
				default:
					return null;
			}
		}

		/// <summary>Compact JSON of any object (see Encoder for the rules).</summary>
		public static string Dump(object data) => Encoder.Encode(data, EncoderOptions.None);

		public static string Dump(object data, EncoderOptions options) => Encoder.Encode(data, options);

		/// <summary>Compact JSON of a loaded tree; Load gives the same tree back.</summary>
		public static string DumpVariant(Variant data) => Encoder.Encode(data, EncoderOptions.None);

		/// <summary>Decodes a tree into a new T; a null tree gives default(T).</summary>
		public static void MakeInto<T>(Variant data, out T item) => item = (T)Decoder.Decode(data, typeof(T));

		/// <summary>Nothing to do here: reflection needs no ahead-of-time hints.</summary>
		public static void SupportTypeForAOT<T>()
		{
		}
	}
}
