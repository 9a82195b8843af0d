using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The choices of the IFC options page, with their display names.
    /// </summary>
    internal static class ExportUtilityIFCOptionsControl
    {
        internal static Dictionary<IFCVersion, string> FileVersionDisplayValues => RevitExtensions2.IFCVersionLookup;
    }
}
