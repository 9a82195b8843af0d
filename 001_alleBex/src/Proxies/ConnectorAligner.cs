/*
 * Aligns a fabrication part so that its moving connector meets the fixed connector, turned by the
 * given rotation, and returns whether this worked. Because it changes the document, it needs an
 * open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorAligner
    {
        internal static bool Invoke(Document document, Connector movingConnector, Connector fixedConnector, double rotation) => FabricationPart.AlignPartByConnectors(document, movingConnector, fixedConnector, rotation);
    }
}
