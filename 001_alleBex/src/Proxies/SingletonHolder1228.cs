/*
 * Checks whether a condition index is valid for the given fabrication service button.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1228
    {
        internal static bool Invoke(FabricationServiceButton button, int condition) => button.IsValidConditionIndex(condition);
    }
}
