/*
 * Returns true when the referenced nullable column alignment holds a value.
 */
namespace alleBex
{
    internal static class InstanceHolder1162
    {
        internal static bool Call(ref ColumnAlignment? value) => value.HasValue;
    }
}
