using System;

namespace alleBex
{
    internal static class BoolProviderHolder
    {
        // The condition of a transaction group that is always used.
        internal static Func<bool> BoolProvider { get; } = () => true;
    }
}
