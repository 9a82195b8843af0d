/*
 * Tells whether two ItemComparerType values are equal, using the == operator.
 */
namespace alleBex
{
    internal static class ComparisonHelperB
    {
        internal static bool AreEqual(ItemComparerType left, ItemComparerType right) => left == right;
    }
}
