/*
 * Replaces the Items array of an AutomatedSelections object with the supplied items.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SingletonHolder0033
    {
        internal static void Invoke(AutomatedSelections selections, AutomatedSelectionItem[] items) => selections.Items = items;
    }
}
