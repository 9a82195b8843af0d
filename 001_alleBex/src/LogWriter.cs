/*
 * Waits for a prior task to finish, then copies data from a source opened from the given URI.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace alleBex
{
    internal sealed partial class LogWriter : WriterBase
    {
        private async Task DownloadAsync(Task pendingTask, Uri sourceUri, CancellationToken cancelToken)
        {
            // The copy starts only after the pending task completes; the context-capture flag is
            // read from resource data at run time.
            await pendingTask.ConfigureAwait(ResourceData.ReadInt32(119752) != 0);

            // Cancellation goes only to the copy, not to the earlier wait.
            await CopyFromAsync(
                FileCopier.OpenSource(sourceUri),
                ResourceData.ReadInt32(119764) != 0,
                cancelToken
            ).ConfigureAwait(ResourceData.ReadInt32(119768) != 0);
        }
    }
}
