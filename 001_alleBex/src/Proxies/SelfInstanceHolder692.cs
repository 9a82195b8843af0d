/*
 * Returns the ElementId of a Revit parameter's internal definition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder692
    {
        internal static ElementId Invoke(InternalDefinition definition) => definition.Id;
    }
}
