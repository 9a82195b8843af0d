/*
 * Creates an instance through the type's public parameterless constructor; a type without one
 * throws.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder1145
    {
        internal static object Invoke(Type type) => Activator.CreateInstance(type);
    }
}
