/*
 * Returns the default equality comparer for bool.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Slot0062
    {
        internal static EqualityComparer<bool> Call() => EqualityComparer<bool>.Default;
    }
}
