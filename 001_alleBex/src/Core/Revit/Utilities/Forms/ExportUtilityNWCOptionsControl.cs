using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The choices of the Navisworks options page, with their display names.
    /// </summary>
    internal static class ExportUtilityNWCOptionsControl
    {
        internal static Dictionary<NavisworksCoordinates, string> CoordinatesDisplayValues => RevitExtensions2.NavisworksCoordinatesLookup;

        internal static Dictionary<NavisworksParameters, string> ParametersDisplayValues => RevitExtensions2.NavisworksParametersLookup;
    }
}
