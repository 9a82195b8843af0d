/*
 * Returns the outer length of a jagged array, not its total element count.
 */
namespace alleBex
{
    internal static class ObjectJaggedArrayCounter
    {
        internal static int GetJaggedArrayLength(object[][] array) => array.Length;
    }
}
