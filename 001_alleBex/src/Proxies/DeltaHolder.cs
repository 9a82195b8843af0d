/*
 * Tells whether a nullable unit category holds a value; null gives false.
 */
namespace alleBex
{
    internal static class DeltaHolder
    {
        internal static bool Call(ref UnitCategory? value) => value.HasValue;
    }
}
