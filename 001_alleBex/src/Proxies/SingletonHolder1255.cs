/*
 * True when a value of type can be assigned to baseType, including equal types; for example,
 * object accepts string.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder1255
    {
        internal static bool Invoke(Type baseType, Type type) => baseType.IsAssignableFrom(type);
    }
}
