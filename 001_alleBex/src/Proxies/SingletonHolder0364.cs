/*
 * Returns the default string equality comparer, which compares ordinally and is case-sensitive.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0364
    {
        internal static EqualityComparer<string> Call() => EqualityComparer<string>.Default;
    }
}
