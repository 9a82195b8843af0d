/*
 * Creates a new Revit failure message for the given failure definition id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder733
    {
        internal static FailureMessage Get(FailureDefinitionId failureDefinitionId) => new FailureMessage(failureDefinitionId);
    }
}
