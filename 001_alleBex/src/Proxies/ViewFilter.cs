/*
 * Advances a non-generic enumerator: all four methods call MoveNext, which returns false once the
 * enumerator moves past the last item.
 */
using System.Collections;

namespace alleBex
{
    internal static class ViewFilter
    {
        internal static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool Call(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool Advance(IEnumerator enumerator) => enumerator.MoveNext();

        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();
    }
}
