/*
 * Returns ColorizerApplier.ParameterSyncUpdaters, a list of execution failure updaters.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Slot110
    {
        internal static List<ExecutionFailureUpdater> Call() => ColorizerApplier.ParameterSyncUpdaters;
    }
}
