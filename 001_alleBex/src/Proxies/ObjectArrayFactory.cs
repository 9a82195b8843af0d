/*
 * Allocates an object array of the given length, with every slot null.
 */
namespace alleBex
{
    internal static class ObjectArrayFactory
    {
        internal static object[] CreateArray(int length) => new object[length];
    }
}
