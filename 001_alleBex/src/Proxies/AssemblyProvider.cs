using System.Reflection;

namespace alleBex
{
    internal static class AssemblyProvider
    {
        internal static Assembly Invoke() => typeof(AssemblyProvider).Assembly;

        internal static Assembly Get() => typeof(AssemblyProvider).Assembly;

        internal static Assembly GetAssembly() => typeof(AssemblyProvider).Assembly;

        internal static Assembly eca1be15dda8420c2373091f2099d2567d0() => typeof(AssemblyProvider).Assembly;
    }
}
