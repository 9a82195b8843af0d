/*
 * Clears the caller's nullable bool through ref, so HasValue becomes false.
 */
namespace alleBex
{
    internal static class NullableBoolResetter
    {
        internal static void Reset(ref bool? value) => value = null;
    }
}
