/*
 * Compares two comparer type values with the type's own == operator.
 */
namespace alleBex
{
    internal static class ItemEqualityComparer2
    {
        internal static bool ItemsEqual(ItemComparerType first, ItemComparerType second) => first == second;
    }
}
