/*
 * Returns the string identifier of an automated selection item.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class InstanceHolder09713
    {
        internal static string Invoke(AutomatedSelectionItem item) => item.Id;
    }
}
