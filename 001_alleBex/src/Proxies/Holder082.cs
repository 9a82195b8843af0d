/*
 * Casts a ulong size to nuint; on 32-bit processes, large values cannot fit.
 */
namespace alleBex
{
    internal static class Holder082
    {
        internal static nuint Invoke(ulong size) => (nuint)size;
    }
}
