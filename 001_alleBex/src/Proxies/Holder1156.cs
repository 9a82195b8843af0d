/*
 * Stores the given selections as the static AutomatedSelections.Loaded value.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class Holder1156
    {
        internal static void Create(AutomatedSelections selections) => AutomatedSelections.Loaded = selections;
    }
}
