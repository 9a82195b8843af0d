/*
 * Reports whether a nullable double holds a value; Get and Call behave the same.
 */
namespace alleBex
{
    internal static class NullableChecker
    {
        internal static bool Get(ref double? value) => value.HasValue;

        internal static bool Call(ref double? value) => value.HasValue;
    }
}
