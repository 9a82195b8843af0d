/*
 * Returns the element as a Revit Conduit, or null when it is null or not a Conduit.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ConduitCaster
    {
        internal static Conduit AsConduit(Element element) => element as Conduit;
    }
}
