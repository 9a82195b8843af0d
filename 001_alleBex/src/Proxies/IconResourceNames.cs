using System.Reflection;

namespace alleBex
{
    internal static class IconResourceNames
    {
        internal static Assembly Invoke() => typeof(IconResourceNames).Assembly;

        internal static Assembly GetValue() => typeof(IconResourceNames).Assembly;

        internal static Assembly eca1be15dda8420c2373091f2099d2567d0() => typeof(IconResourceNames).Assembly;

        internal static Assembly Call() => typeof(IconResourceNames).Assembly;

        internal static Assembly Get() => typeof(IconResourceNames).Assembly;

        internal static Assembly GetAssembly() => typeof(IconResourceNames).Assembly;
    }
}
