/*
 * Allocates an array of the given length of CSharpArgumentInfo slots, each null until filled.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class ArgumentInfoFactory
    {
        internal static CSharpArgumentInfo[] CreateArray(int length) => new CSharpArgumentInfo[length];
    }
}
