// Stand-in replacement for the TinyJSON library, written from the project's own calls to it:
// which fields and properties of a class or struct are encoded and decoded, and under what key.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace TinyJSON
{
	/// <summary>
	/// One encoded member: every instance field, public or not, except compiler-generated ones
	/// (auto-property backing fields), delegates and those marked [Exclude] or [NonSerialized];
	/// and every property marked [Include]. [Alias("x")] renames the key.
	/// </summary>
	internal sealed class Member
	{
		private const BindingFlags Declared =
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static readonly ConcurrentDictionary<Type, Member[]> DerivedFirst = new ConcurrentDictionary<Type, Member[]>();
		private static readonly ConcurrentDictionary<Type, Member[]> BaseFirst = new ConcurrentDictionary<Type, Member[]>();

		public readonly string Name;
		public readonly Type Type;
		public readonly bool CanRead;
		public readonly bool CanWrite;
		private readonly FieldInfo fieldInfo;
		private readonly PropertyInfo propertyInfo;

		private Member(string name, FieldInfo fieldInfo, PropertyInfo propertyInfo)
		{
			Name = name;
			this.fieldInfo = fieldInfo;
			this.propertyInfo = propertyInfo;
			Type = fieldInfo != null ? fieldInfo.FieldType : propertyInfo.PropertyType;
			CanRead = fieldInfo != null || propertyInfo.GetGetMethod(true) != null;
			CanWrite = fieldInfo != null || propertyInfo.GetSetMethod(true) != null;
		}

		public object GetValue(object target) =>
			fieldInfo != null ? fieldInfo.GetValue(target) : propertyInfo.GetValue(target, null);

		public void SetValue(object target, object value)
		{
			if (fieldInfo != null)
			{
				fieldInfo.SetValue(target, value);
			}
			else
			{
				propertyInfo.SetValue(target, value, null);
			}
		}

		/// <summary>
		/// The members of a type and its base classes, the type's own first unless baseFirst. A name
		/// already taken by a member met earlier is skipped.
		/// </summary>
		public static Member[] Of(Type type, bool baseFirst)
		{
			ConcurrentDictionary<Type, Member[]> cache = baseFirst ? BaseFirst : DerivedFirst;
			return cache.GetOrAdd(type, t => Collect(t, baseFirst));
		}

		private static Member[] Collect(Type type, bool baseFirst)
		{
			List<Type> chain = new List<Type>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
			{
				chain.Add(t);
			}
			if (baseFirst)
			{
				chain.Reverse();
			}

			List<Member> members = new List<Member>();
			HashSet<string> names = new HashSet<string>();
			foreach (Type t in chain)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsDefined(typeof(CompilerGeneratedAttribute), false) || f.Name.IndexOf('<') >= 0
						|| f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsDefined(typeof(ExcludeAttribute), true)
						|| typeof(Delegate).IsAssignableFrom(f.FieldType))
					{
						continue;
					}
					Add(members, names, new Member(NameOf(f), f, null));
				}
				foreach (PropertyInfo p in t.GetProperties(Declared))
				{
					if (!p.IsDefined(typeof(IncludeAttribute), true) || p.IsDefined(typeof(ExcludeAttribute), true)
						|| p.GetIndexParameters().Length > 0)
					{
						continue;
					}
					Add(members, names, new Member(NameOf(p), null, p));
				}
			}
			return members.ToArray();
		}

		private static void Add(List<Member> members, HashSet<string> names, Member member)
		{
			if (names.Add(member.Name))
			{
				members.Add(member);
			}
		}

		private static string NameOf(MemberInfo info)
		{
			AliasAttribute alias = (AliasAttribute)Attribute.GetCustomAttribute(info, typeof(AliasAttribute), true);
			return alias != null ? alias.Name : info.Name;
		}
	}
}
