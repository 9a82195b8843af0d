/*
 * Always returns the Volume member of UnitCategory.
 */
namespace alleBex
{
    internal static class StaticHolder035
    {
        internal static UnitCategory GetValue() => UnitCategory.Volume;
    }
}
