/*
 * Returns Revit's ElementId.InvalidElementId, the id that means no element; Call, Get and Invoke
 * are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder127
    {
        internal static ElementId Call() => ElementId.InvalidElementId;

        internal static ElementId Get() => ElementId.InvalidElementId;

        internal static ElementId Invoke() => ElementId.InvalidElementId;
    }
}
