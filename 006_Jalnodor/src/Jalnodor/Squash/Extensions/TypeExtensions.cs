/*
 * Resolves a type name to a Type, first with Type.GetType and then by asking each assembly loaded
 * in the current app domain, returning null when none finds it.
 */
using System;
using System.Reflection;

namespace Jalnodor.Squash.Extensions
{
    public static class TypeExtensions
    {
        public static Type GetTypeFromAssemblies(this string typeName)
        {
            Type typeFromName = Type.GetType(typeName);
            if (typeFromName != null)
                return typeFromName;

            foreach (Assembly currentAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                typeFromName = currentAssembly.GetType(typeName);
                if (typeFromName != null)
                    return typeFromName;
            }

            return null;
        }
    }
}
