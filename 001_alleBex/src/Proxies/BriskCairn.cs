/*
 * Throws OperationCanceledException when cancellation has been requested on the token; otherwise
 * it returns at once.
 */
using System.Threading;

namespace alleBex
{
    internal static class BriskCairn
    {
        internal static void Invoke(ref CancellationToken cancellationToken) => cancellationToken.ThrowIfCancellationRequested();
    }
}
