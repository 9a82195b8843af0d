/*
 * Clears the caller's nullable UnitCategory to null through the ref parameter.
 */
namespace alleBex
{
    internal static class NullableResetter2
    {
        internal static void ResetValue(ref UnitCategory? value) => value = null;
    }
}
