/*
 * Unwraps a nullable ColumnAlignment; a null value throws InvalidOperationException.
 */
namespace alleBex
{
    internal static class KestrelDelta
    {
        internal static ColumnAlignment Call(ref ColumnAlignment? value) => value.Value;
    }
}
