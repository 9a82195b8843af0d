/*
 * Wraps a connector's origin in a StrongBox. The box holds null, without reading Origin, when
 * RevitExtensions2.HasNoOrigin returns true.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AbstractConnectorExtensions
    {
        internal static StrongBox<XYZ> OriginAllowNull(Connector connector) => new StrongBox<XYZ>(RevitExtensions2.HasNoOrigin(connector) ? null : connector.Origin);
    }
}
