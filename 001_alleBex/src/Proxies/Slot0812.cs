/*
 * Returns the LookUpValueColumnName string from the UI resources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Slot0812
    {
        internal static string Call() => UIResources.LookUpValueColumnName;
    }
}
