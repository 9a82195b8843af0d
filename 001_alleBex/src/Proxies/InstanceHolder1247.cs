/*
 * Waits asynchronously to enter a semaphore, and the task is cancelled if the token fires first.
 */
using System.Threading;
using System.Threading.Tasks;

namespace alleBex
{
    internal static class InstanceHolder1247
    {
        internal static Task Call(SemaphoreSlim semaphore, CancellationToken cancellationToken) => semaphore.WaitAsync(cancellationToken);
    }
}
