/*
 * Gets the declared type of a reflected property from its PropertyInfo.PropertyType.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder1193
    {
        internal static Type GetPropertyType(System.Reflection.PropertyInfo property) => property.PropertyType;
    }
}
