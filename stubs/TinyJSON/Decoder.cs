// Stand-in replacement for the TinyJSON library, written from the project's own calls to it:
// Variant.Make<T> and JSON.MakeInto, which turn a loaded tree into typed objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace TinyJSON
{
	/// <summary>
	/// Builds a value of a given type from a tree: Variant targets get the node itself; object
	/// targets get plain values (string, long or double, bool, Dictionary&lt;string, object&gt;,
	/// List&lt;object&gt;); then primitives, string, enums (name or number), DateTime, Nullable,
	/// arrays, dictionaries, collections (List, HashSet, ...; interfaces become Dictionary or
	/// List) and other classes and structs, whose Members are filled from the keys present
	/// before their [AfterDecode] methods run. Unknown keys are ignored; a shape that cannot fit
	/// the type throws InvalidCastException.
	/// </summary>
	internal static class Decoder
	{
		private const BindingFlags Declared =
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public static object Decode(Variant data, Type type)
		{
			if (typeof(Variant).IsAssignableFrom(type))
			{
				return type.IsInstanceOfType(data) ? data : null;
			}
			if (data is null)
			{
				return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
			}
			type = Nullable.GetUnderlyingType(type) ?? type;

			if (type == typeof(object))
			{
				return data.ToPlain();
			}
			if (type == typeof(string))
			{
				return data.ToString();
			}
			if (type.IsEnum)
			{
				return DecodeEnum(data, type);
			}
			if (type.IsPrimitive || type == typeof(decimal))
			{
				return Primitive(data, type);
			}
			if (type == typeof(DateTime))
			{
				return DateTime.Parse(data.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			}
			if (type.IsArray)
			{
				ProxyArray items = Expect<ProxyArray>(data, type);
				Type elementType = type.GetElementType();
				Array array = Array.CreateInstance(elementType, items.Count);
				for (int i = 0; i < items.Count; i++)
				{
					array.SetValue(Decode(items[i], elementType), i);
				}
				return array;
			}

			Type concrete = type.IsInterface ? Concrete(type) : type;
			if (typeof(IDictionary).IsAssignableFrom(concrete))
			{
				return DecodeDictionary(Expect<ProxyObject>(data, type), concrete);
			}
			Type collection = GenericInterface(concrete, typeof(ICollection<>));
			if (collection != null)
			{
				ProxyArray items = Expect<ProxyArray>(data, type);
				Type elementType = collection.GetGenericArguments()[0];
				object result = Create(concrete);
				MethodInfo add = collection.GetMethod("Add");
				foreach (Variant item in items)
				{
					add.Invoke(result, new object[] { Decode(item, elementType) });
				}
				return result;
			}
			return DecodeObject(Expect<ProxyObject>(data, type), concrete);
		}

		/// <summary>Converts a scalar node to a primitive type (also used by the Variant casts).</summary>
		internal static object Primitive(Variant data, Type type)
		{
			object scalar = data.Scalar;
			string text = scalar as string;
			if (text == null)
			{
				return Convert.ChangeType(scalar, type, CultureInfo.InvariantCulture);
			}
			if (type == typeof(bool))
			{
				bool flag;
				double number;
				if (bool.TryParse(text.Trim(), out flag))
				{
					return flag;
				}
				if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				{
					return number != 0;
				}
				throw new FormatException("\"" + text + "\" is not a boolean.");
			}
			try
			{
				return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				// "2.5" into an int, or "1e3" into a long: parse as a real, then convert.
				double real = double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
				return Convert.ChangeType(real, type, CultureInfo.InvariantCulture);
			}
		}

		private static object DecodeEnum(Variant data, Type type)
		{
			object scalar = data.Scalar;
			string name = scalar as string;
			if (name == null)
			{
				return Enum.ToObject(type, Convert.ToInt64(scalar, CultureInfo.InvariantCulture));
			}
			object value;
			return Enum.TryParse(type, name, false, out value) ? value : Enum.Parse(type, name, true);
		}

		private static object DecodeDictionary(ProxyObject data, Type type)
		{
			Type generic = GenericInterface(type, typeof(IDictionary<,>));
			Type keyType = generic != null ? generic.GetGenericArguments()[0] : typeof(string);
			Type valueType = generic != null ? generic.GetGenericArguments()[1] : typeof(object);
			IDictionary result = (IDictionary)Create(type);
			foreach (KeyValuePair<string, Variant> pair in data)
			{
				object key = pair.Key;
				if (keyType.IsEnum)
				{
					key = Enum.Parse(keyType, pair.Key, true);
				}
				else if (keyType != typeof(string) && keyType != typeof(object))
				{
					key = Convert.ChangeType(pair.Key, keyType, CultureInfo.InvariantCulture);
				}
				result[key] = Decode(pair.Value, valueType);
			}
			return result;
		}

		private static object DecodeObject(ProxyObject data, Type type)
		{
			object result = Create(type);
			foreach (Member member in Member.Of(type, false))
			{
				Variant item;
				if (member.CanWrite && data.TryGetValue(member.Name, out item))
				{
					member.SetValue(result, Decode(item, member.Type));
				}
			}

			// [AfterDecode] methods, base classes first; an override is called once, through its
			// base declaration.
			List<Type> chain = new List<Type>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				chain.Insert(0, t);
			}
			HashSet<MethodInfo> called = new HashSet<MethodInfo>();
			foreach (Type t in chain)
			{
				foreach (MethodInfo method in t.GetMethods(Declared))
				{
					if (!method.IsDefined(typeof(AfterDecodeAttribute), true) || !called.Add(method.GetBaseDefinition()))
					{
						continue;
					}
					ParameterInfo[] parameters = method.GetParameters();
					if (parameters.Length == 0)
					{
						method.Invoke(result, null);
					}
					else if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(data))
					{
						method.Invoke(result, new object[] { data });
					}
				}
			}
			return result;
		}

		private static T Expect<T>(Variant data, Type type) where T : Variant
		{
			T node = data as T;
			if (node == null)
			{
				throw new InvalidCastException("Cannot make " + type.Name + " from " + data.GetType().Name + ".");
			}
			return node;
		}

		/// <summary>The Dictionary or List that implements a collection interface.</summary>
		private static Type Concrete(Type type)
		{
			Type[] arguments = type.IsGenericType ? type.GetGenericArguments() : Type.EmptyTypes;
			Type candidate = arguments.Length == 2 ? typeof(Dictionary<,>).MakeGenericType(arguments)
				: arguments.Length == 1 ? typeof(List<>).MakeGenericType(arguments)
				: type == typeof(IDictionary) ? typeof(Dictionary<string, object>) : typeof(List<object>);
			if (!type.IsAssignableFrom(candidate))
			{
				throw new InvalidCastException("No type to create for interface " + type.Name + ".");
			}
			return candidate;
		}

		private static Type GenericInterface(Type type, Type definition)
		{
			if (type.IsGenericType && type.GetGenericTypeDefinition() == definition)
			{
				return type;
			}
			foreach (Type candidate in type.GetInterfaces())
			{
				if (candidate.IsGenericType && candidate.GetGenericTypeDefinition() == definition)
				{
					return candidate;
				}
			}
			return null;
		}

		/// <summary>Runs the parameterless constructor, public or not; without one, no constructor runs.</summary>
		private static object Create(Type type)
		{
			if (type.IsAbstract)
			{
				throw new InvalidCastException("Cannot create abstract type " + type.Name + ".");
			}
			if (type.IsValueType)
			{
				return Activator.CreateInstance(type);
			}
			ConstructorInfo constructor = type.GetConstructor(
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return constructor != null ? constructor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
		}
	}
}
