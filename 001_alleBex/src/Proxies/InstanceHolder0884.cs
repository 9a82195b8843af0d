/*
 * Parses text as a Guid. On failure both methods return false and set guid to Guid.Empty. Apply
 * uses out and Call uses ref.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder0884
    {
        internal static bool Apply(string text, out Guid guid) => Guid.TryParse(text, out guid);

        internal static bool Call(string text, ref Guid guid) => Guid.TryParse(text, out guid);
    }
}
