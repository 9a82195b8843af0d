using System;

namespace alleBex
{
    internal static class DisposableRegistry
    {
        // The handles of released caches are left at this, which is never assigned: no handle at all.
        internal static readonly IDisposable Disposable;
    }
}
