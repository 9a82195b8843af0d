/*
 * Creates and returns a Revit fabrication hanger by forwarding every argument to
 * FabricationPart.CreateHanger; like any model change, it needs an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1023
    {
        internal static FabricationPart Get(Document document, FabricationServiceButton button, int condition, ElementId hostId, Connector connector, double distance, bool attachToStructure) => FabricationPart.CreateHanger(document, button, condition, hostId, connector, distance, attachToStructure);
    }
}
