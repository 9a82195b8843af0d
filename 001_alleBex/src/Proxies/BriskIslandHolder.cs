/*
 * Casts boxed spool data to SpoolManagerDataBase and reads its SpoolId; any other type throws
 * InvalidCastException.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class BriskIslandHolder
    {
        internal static ElementId Invoke(object spoolData) => ((SpoolManagerDataBase)spoolData).SpoolId;
    }
}
