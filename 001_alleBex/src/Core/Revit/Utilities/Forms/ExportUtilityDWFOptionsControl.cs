using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The choices of the DWF options page (the PDF page shares its paper formats and
    /// orientations), with their display names.
    /// </summary>
    internal static class ExportUtilityDWFOptionsControl
    {
        internal static Dictionary<ExportPaperFormat, string> PaperFormatDisplayValues => RevitExtensions2.ExportPaperFormatLookup;

        internal static Dictionary<DWFImageQuality, string> ImageQualityDisplayValues => RevitExtensions2.DWFImageQualityLookup;

        internal static Dictionary<PageOrientationType, string> OrientationDisplayValues => RevitExtensions2.PageOrientationTypeLookup;
    }
}
