/*
 * Casts an untyped spool data object to SpoolManagerDataBase and returns its PreFabPackageName;
 * other types throw InvalidCastException.
 */
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class SlotHolder0552
    {
        internal static string Invoke(object spoolData) => ((SpoolManagerDataBase)spoolData).PreFabPackageName;
    }
}
