/*
 * Compares two ElementGrid values with object.Equals, which handles nulls before it calls Equals.
 */
namespace alleBex
{
    internal static class ObjectEqualityChecker
    {
        internal static bool AreEqual(ElementGrid left, ElementGrid right) => Equals(left, right);
    }
}
