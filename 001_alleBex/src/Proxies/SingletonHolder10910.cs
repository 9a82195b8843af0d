/*
 * Releases one slot of a SemaphoreSlim and returns its count from before the release; going past
 * the maximum throws.
 */
using System.Threading;

namespace alleBex
{
    internal static class SingletonHolder10910
    {
        internal static int Invoke(SemaphoreSlim semaphore) => semaphore.Release();
    }
}
