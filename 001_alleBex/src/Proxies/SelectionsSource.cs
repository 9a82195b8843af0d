/*
 * Returns AutomatedSelections.Loaded on each call rather than building a new object.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SelectionsSource
    {
        internal static AutomatedSelections Create() => AutomatedSelections.Loaded;
    }
}
