/*
 * Wraps a built-in parameter enum value as a Revit element id. The three methods build equal ids
 * from the same value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1053
    {
        internal static ElementId Invoke(BuiltInParameter parameter) => new ElementId(parameter);

        internal static ElementId Get(BuiltInParameter parameter) => new ElementId(parameter);

        internal static ElementId InvokeStatic(BuiltInParameter parameter) => new ElementId(parameter);
    }
}
