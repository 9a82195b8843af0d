/*
 * Advances a non-generic enumerator, returning false once it has passed the last item.
 */
using System.Collections;

namespace alleBex
{
    internal static class EnumeratorHelper
    {
        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();
    }
}
