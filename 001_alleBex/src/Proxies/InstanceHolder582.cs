/*
 * Empties a non-generic list through two methods with identical bodies.
 */
namespace alleBex
{
    internal static class InstanceHolder582
    {
        /// <summary>
        /// A read-only or fixed-size list throws NotSupportedException instead of clearing.
        /// </summary>
        internal static void Call(System.Collections.IList list) => list.Clear();

        internal static void Invoke(System.Collections.IList list) => list.Clear();
    }
}
