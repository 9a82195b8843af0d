/*
 * Replaces the list of step strings on an automated selection item.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class InstanceHolder182
    {
        internal static void Invoke(AutomatedSelectionItem item, string[] steps) => item.Steps = steps;
    }
}
