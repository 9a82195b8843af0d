using System.Collections;

namespace alleBex
{
    internal static class EnumeratorHolder
    {
        // Stands where the code means no enumerator at all; it is never assigned.
        internal static readonly IEnumerator Enumerator;
    }
}
