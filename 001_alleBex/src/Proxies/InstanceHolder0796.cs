/*
 * Sets MessageOnCompletion on an AutomatedSelectionItem to the given message string.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class InstanceHolder0796
    {
        internal static void Invoke(AutomatedSelectionItem item, string message) => item.MessageOnCompletion = message;
    }
}
