/*
 * Two minimums over doubles: Get returns null for an empty sequence while Call throws
 * InvalidOperationException; for {3.5, 1.2}, both give 1.2.
 */
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class SelfHolder024
    {
        internal static double? Get(IEnumerable<double> values) => values.Cast<double?>().Min();

        internal static double Call(IEnumerable<double> values) => values.Min();
    }
}
