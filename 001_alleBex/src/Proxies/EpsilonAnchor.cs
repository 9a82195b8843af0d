/*
 * All four methods return the same UnitCategory.Length value, so any one of them can stand for
 * another.
 */
namespace alleBex
{
    internal static class EpsilonAnchor
    {
        internal static UnitCategory GetValue() => UnitCategory.Length;

        internal static UnitCategory Get() => UnitCategory.Length;

        internal static UnitCategory Invoke() => UnitCategory.Length;

        internal static UnitCategory Call() => UnitCategory.Length;
    }
}
