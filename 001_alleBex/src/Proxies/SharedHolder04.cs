/*
 * Returns the ConnectorType of a Revit MEP connector.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder04
    {
        internal static ConnectorType Invoke(Connector connector) => connector.ConnectorType;
    }
}
