/*
 * Appends the updater to the end of the list; the same updater can be added twice.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class UpdaterRegistrar
    {
        internal static void Invoke(List<ExecutionFailureUpdater> updaters, ExecutionFailureUpdater updater) => updaters.Add(updater);
    }
}
