/*
 * Looks up a public property by name through reflection and returns null when none matches.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder12
    {
        internal static System.Reflection.PropertyInfo GetProperty(Type type, string name) => type.GetProperty(name);
    }
}
