/*
 * Finds the public instance constructor that takes exactly the given parameter types, or returns
 * null when the type has none.
 */
using System;
using System.Reflection;

namespace alleBex
{
    internal static class ConstructorLookup
    {
        internal static ConstructorInfo Call(Type type, Type[] parameterTypes) => type.GetConstructor(parameterTypes);
    }
}
