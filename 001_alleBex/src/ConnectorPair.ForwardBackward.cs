/*
 * Immutable record pairing a forward and a backward Revit connector, each with an XYZ value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed record DirectedConnectorPair(Connector ForwardConnector, XYZ Forward, Connector BackwardConnector, XYZ Backward);
}
