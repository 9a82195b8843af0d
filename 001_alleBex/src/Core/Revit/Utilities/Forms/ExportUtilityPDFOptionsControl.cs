using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The choices of the PDF options page of its own (the paper formats and orientations are
    /// the DWF page's), with their display names.
    /// </summary>
    internal static class ExportUtilityPDFOptionsControl
    {
        internal static Dictionary<ColorDepthType, string> ColorDepthDisplayValues => RevitExtensions2.ColorDepthTypeLookup;

        internal static Dictionary<RasterQualityType, string> RasterQualityDisplayValues => RevitExtensions2.RasterQualityTypeLookup;
    }
}
