/*
 * Returns the element count of any non-generic ICollection, such as an array.
 */
namespace alleBex
{
    internal static class InstanceHolder0872
    {
        internal static int Invoke(System.Collections.ICollection list) => list.Count;
    }
}
