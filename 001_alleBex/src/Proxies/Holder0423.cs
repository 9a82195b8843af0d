/*
 * Creates a new ManualSleevesDialog, passing boxOutMode to its constructor.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class Holder0423
    {
        internal static ManualSleevesDialog Get(bool boxOutMode) => new ManualSleevesDialog(boxOutMode);
    }
}
