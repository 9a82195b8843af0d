using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class SpoolManagerDataHolder
    {
        // Passed where no spool manager row takes the new sheet (sheets made from a queued task);
        // it is never assigned.
        internal static readonly SpoolManagerDataBase SpoolManagerData;
    }
}
