/*
 * Builds argument info for a dynamic C# call site from the given flags and argument name.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class Slot040
    {
        internal static CSharpArgumentInfo InvokeStatic(CSharpArgumentInfoFlags flags, string name) => CSharpArgumentInfo.Create(flags, name);
    }
}
