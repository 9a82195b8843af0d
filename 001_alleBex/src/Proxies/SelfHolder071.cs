/*
 * Places a tap fabrication part with FabricationPart.PlaceAsTap, joining tapConnector to
 * mainConnector at the given distance and with the two given axis rotations. Because this changes
 * the Revit model, it needs an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder071
    {
        internal static void Get(Document document, Connector tapConnector, Connector mainConnector, double distance, double primaryAxisRotation, double secondaryAxisRotation) => FabricationPart.PlaceAsTap(document, tapConnector, mainConnector, distance, primaryAxisRotation, secondaryAxisRotation);
    }
}
