/*
 * Creates a new SpoolManager for SpoolManagerData and returns it typed as object.
 */
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Mechanical.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class Slot095
    {
        internal static object Invoke() => new SpoolManager<SpoolManagerData>();
    }
}
