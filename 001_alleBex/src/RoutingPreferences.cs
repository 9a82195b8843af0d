/*
 * Groups an anchor mode, three tolerances and an insulation flag into one value-equal record.
 */
using Autodesk.Revit.DB.Mechanical;
using alleBex.Utils;

namespace alleBex
{
    internal sealed record RoutingPreferences(AnchorMode Mode, double VerticalTolerance, double HorizontalTolerance, double ConnectorAvoidance, bool IncludeInsulation);
}
