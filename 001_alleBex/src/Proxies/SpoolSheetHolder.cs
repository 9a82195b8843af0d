/*
 * Casts an untyped spool data object to SpoolManagerDataBase and returns its ViewSheet.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class SpoolSheetHolder
    {
        internal static ViewSheet Invoke(object spoolData) => ((SpoolManagerDataBase)spoolData).ViewSheet;
    }
}
