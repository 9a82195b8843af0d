/*
 * Returns the value as a non-generic IList, or null otherwise.
 */
namespace alleBex
{
    internal static class ObjectListCaster
    {
        internal static System.Collections.IList TryCast(object value) => value as System.Collections.IList;
    }
}
