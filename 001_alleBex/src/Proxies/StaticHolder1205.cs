/*
 * Returns UnitCategory.Length, a fixed enum value that does not depend on any input.
 */
namespace alleBex
{
    internal static class StaticHolder1205
    {
        internal static UnitCategory GetValue() => UnitCategory.Length;
    }
}
