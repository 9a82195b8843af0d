/*
 * Clears the caller's nullable ColumnAlignment to null through the ref parameter.
 */
namespace alleBex
{
    internal static class NullableResetter4
    {
        internal static void Reset(ref ColumnAlignment? value) => value = null;
    }
}
