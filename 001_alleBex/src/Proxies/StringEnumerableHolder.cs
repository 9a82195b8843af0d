using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Holds no names: the calls that take an optional list of names hand this over for "all".
    /// </summary>
    internal static class StringEnumerableHolder
    {
        internal static readonly IEnumerable<string> Names;
    }
}
