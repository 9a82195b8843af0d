/*
 * Returns the completion message of an automated selection item.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SingletonHolder1306
    {
        internal static string Invoke(AutomatedSelectionItem item) => item.MessageOnCompletion;
    }
}
