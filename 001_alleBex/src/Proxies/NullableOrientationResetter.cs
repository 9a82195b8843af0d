/*
 * Clears the caller's nullable orientation direction to null through ref.
 */
using alleBex.Core.Revit.Sheets;

namespace alleBex
{
    internal static class NullableOrientationResetter
    {
        internal static void ResetValue(ref OrientationDirection? value) => value = null;
    }
}
