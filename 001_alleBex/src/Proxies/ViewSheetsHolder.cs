using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSheetsHolder
    {
        // Holds no sheets: with none given, a sheet is looked up among all sheets of the document.
        internal static readonly IEnumerable<ViewSheet> ViewSheets;
    }
}
