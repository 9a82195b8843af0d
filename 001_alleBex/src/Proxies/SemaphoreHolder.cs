using System.Threading;

namespace alleBex
{
    internal static class SemaphoreHolder
    {
        // The shared guard of AsyncHelpers is built on no semaphore at all, which makes it the
        // no-op guard its constructor describes; this field is never assigned.
        internal static readonly SemaphoreSlim Instance;
    }
}
