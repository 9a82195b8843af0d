/*
 * Returns a column descriptor's nullable UnitType; null means no unit category.
 */
namespace alleBex
{
    internal static class SharedHolder91
    {
        internal static UnitCategory? GetUnitType(ColumnDescriptor descriptor) => descriptor.UnitType;
    }
}
