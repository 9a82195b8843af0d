/*
 * Reads a property's value from the given object through reflection.
 */
using System;

namespace alleBex
{
    internal static class Host121
    {
        internal static object Invoke(System.Reflection.PropertyInfo property, object item) => property.GetValue(item);
    }
}
