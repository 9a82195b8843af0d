/*
 * Extension helpers for Revit elements: one tests whether a line runs parallel to the segment
 * between two points, and the other reports whether an element's first connector has a round or
 * rectangular profile.
 */
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex
{
    internal static class ElementExtensions
    {
        /// <summary>
        /// Compares the line's direction with the vector from start to end, using a tolerance read
        /// from ResourceData.
        /// </summary>
        public static bool IsParallelTo(this Line line, XYZ start, XYZ end)
        {
            return RevitExtensions2.IsParallel(line.Direction, end - start, ResourceData.ReadDouble(51572));
        }

        /// <summary>
        /// Fabrication parts are handled first, then MEP curves, and any other element returns
        /// false. Only the first connector decides the result; a missing manager or no connectors
        /// gives false.
        /// </summary>
        public static bool HasConnectorProfile(this Element element)
        {
            FabricationPart fabricationPart = element as FabricationPart;
            if (fabricationPart != null)
            {
                ConnectorManager manager = fabricationPart.ConnectorManager;
                if (manager == null) return false;
                Connector conn = manager.Connectors.Cast<Connector>().FirstOrDefault();
                ConnectorProfileType profileType = conn == null ? ConnectorProfileType.Invalid : conn.Shape;
                // Shapes other than round or rectangular, including Invalid, give false.
                var res = profileType == ConnectorProfileType.Round || profileType == ConnectorProfileType.Rectangular ? true : false;
                return res;
            }
            else
            {
                ConnectorManager manager = (element as MEPCurve)?.ConnectorManager;
                if (manager == null) return false;
                else
                {
                    Connector conn = manager.Connectors.Cast<Connector>().FirstOrDefault();
                    ConnectorProfileType profileType = conn == null ? ConnectorProfileType.Invalid : conn.Shape;
                    var res = profileType == ConnectorProfileType.Round || profileType == ConnectorProfileType.Rectangular ? true : false;
                    return res;
                }
            }
        }
    }
}
