/*
 * Tests whether a Guid set contains a given Guid, using a hash lookup rather than a scan.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder0164
    {
        internal static bool Invoke(HashSet<Guid> guids, Guid guid) => guids.Contains(guid);
    }
}
