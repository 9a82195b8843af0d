/*
 * Unwraps a nullable UnitCategory, and throws InvalidOperationException when it holds no value.
 */
namespace alleBex
{
    internal static class SelfHolder059
    {
        internal static UnitCategory Call(ref UnitCategory? value) => value.Value;
    }
}
