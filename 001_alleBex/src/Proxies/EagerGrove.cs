/*
 * Sets PreFabPackageName on spool data passed as object; any other type throws
 * InvalidCastException.
 */
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class EagerGrove
    {
        internal static void Invoke(object spoolData, string packageName) => ((SpoolManagerDataBase)spoolData).PreFabPackageName = packageName;
    }
}
