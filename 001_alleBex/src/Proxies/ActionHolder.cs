using System;

namespace alleBex
{
    /// <summary>
    /// Holds no action: its readers pass it where a callback may be left out (a null check skips
    /// it).
    /// </summary>
    internal static class ActionHolder
    {
        internal static readonly Action Callback;
    }
}
