/*
 * Looks up the fabrication part type id for a service button and condition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1184
    {
        internal static ElementId Invoke(Document document, FabricationServiceButton button, int condition) => FabricationPartType.Lookup(document, button, condition);
    }
}
