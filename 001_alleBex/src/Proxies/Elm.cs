/*
 * Sets the Id string of an automated selection item to the given value.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class Elm
    {
        internal static void Invoke(AutomatedSelectionItem item, string id) => item.Id = id;
    }
}
