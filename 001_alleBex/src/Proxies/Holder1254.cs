/*
 * Casts the object to SpoolManagerDataBase and returns its TitleBlock string.
 */
using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class Holder1254
    {
        internal static string Invoke(object spoolData) => ((SpoolManagerDataBase)spoolData).TitleBlock;
    }
}
