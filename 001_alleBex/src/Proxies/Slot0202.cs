/*
 * Each of the three methods returns the connector's CoordinateSystem transform and does nothing
 * else, so all three give the same result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot0202
    {
        internal static Transform Invoke(Connector connector) => connector.CoordinateSystem;

        internal static Transform Call(Connector connector) => connector.CoordinateSystem;

        internal static Transform GetValue(Connector connector) => connector.CoordinateSystem;
    }
}
