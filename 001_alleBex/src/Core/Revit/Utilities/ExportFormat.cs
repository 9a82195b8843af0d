/*
 * Lists export file formats, each pinned to an explicit integer from 0 to 5.
 */
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities
{
    public enum ExportFormat
    {
        DWG = 0, DWF = 1, DXF = 2, IFC = 3, NWC = 4, PDF = 5,
    }
}
