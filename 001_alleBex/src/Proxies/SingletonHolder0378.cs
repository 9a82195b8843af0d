/*
 * Sets a column descriptor's unit category, which may be null.
 */
namespace alleBex
{
    internal static class SingletonHolder0378
    {
        internal static void Invoke(ColumnDescriptor descriptor, UnitCategory? value) => descriptor.UnitType = value;
    }
}
