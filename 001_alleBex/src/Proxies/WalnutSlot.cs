/*
 * Returns a new, empty list of ExecutionFailureUpdater on each call.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class WalnutSlot
    {
        internal static List<ExecutionFailureUpdater> Call() => new List<ExecutionFailureUpdater>();
    }
}
