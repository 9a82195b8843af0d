/*
 * Returns the Assembly that defines IconResourceNames, which is the assembly containing this
 * class. The five methods differ only in name, and each returns that same Assembly object.
 */
using System.Reflection;

namespace alleBex
{
    internal static class IconResourceNames
    {
        internal static Assembly Invoke() => typeof(IconResourceNames).Assembly;

        internal static Assembly GetValue() => typeof(IconResourceNames).Assembly;

        internal static Assembly Call() => typeof(IconResourceNames).Assembly;

        internal static Assembly Get() => typeof(IconResourceNames).Assembly;

        internal static Assembly GetAssembly() => typeof(IconResourceNames).Assembly;
    }
}
