/*
 * True only when type derives from baseType; the same type, or an interface, gives false.
 */
using System;

namespace alleBex
{
    internal static class TypeComparer
    {
        internal static bool Invoke(Type type, Type baseType) => type.IsSubclassOf(baseType);
    }
}
