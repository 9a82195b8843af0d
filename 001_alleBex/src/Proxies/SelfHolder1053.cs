/*
 * Casts an object to SpoolManagerDataBase and returns its Spool. Other types throw
 * InvalidCastException, and null throws NullReferenceException.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class SelfHolder1053
    {
        internal static AssemblyInstance Invoke(object spoolData) => ((SpoolManagerDataBase)spoolData).Spool;
    }
}
