/*
 * Returns the part's GroupId, which Revit sets to InvalidElementId when the part is not in a
 * group.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder121
    {
        internal static ElementId Invoke(FabricationPart part) => part.GroupId;
    }
}
