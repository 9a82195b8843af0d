/*
 * Returns the Items sequence of the given AutomatedSelections object as AutomatedSelectionItem
 * values.
 */
using System.Collections.Generic;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SelfHolder342
    {
        internal static IEnumerable<AutomatedSelectionItem> Invoke(AutomatedSelections selections) => selections.Items;
    }
}
