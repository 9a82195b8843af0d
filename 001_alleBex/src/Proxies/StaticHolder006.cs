/*
 * Returns the failure definition id held by an execution failure updater.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder006
    {
        internal static FailureDefinitionId Invoke(ExecutionFailureUpdater updater) => updater.FailureDefinitionId;
    }
}
