using System;

namespace alleBex
{
    /// <summary>
    /// Holds no help address: its readers use it as the "none" value (a fallback or a null check).
    /// </summary>
    internal static class UriHolder
    {
        internal static readonly Uri Uri;
    }
}
