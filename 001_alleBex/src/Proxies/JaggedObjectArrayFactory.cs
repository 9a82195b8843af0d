/*
 * Allocates a jagged object array of the given length whose inner arrays all start as null.
 */
namespace alleBex
{
    internal static class JaggedObjectArrayFactory
    {
        internal static object[][] CreateArray(int length) => new object[length][];
    }
}
