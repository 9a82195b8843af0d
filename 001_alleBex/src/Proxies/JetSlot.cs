/*
 * Returns the upper bound of one array dimension; a five-element zero-based array gives 4.
 */
namespace alleBex
{
    internal static class JetSlot
    {
        internal static int Call(System.Array array, int dimension) => array.GetUpperBound(dimension);
    }
}
