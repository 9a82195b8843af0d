using System;

namespace alleBex
{
    internal static class StaticHolder12
    {
        internal static System.Reflection.PropertyInfo eca1be15dda8420c2373091f2099d2567d0(Type type, string name) => type.GetProperty(name);
    }
}
