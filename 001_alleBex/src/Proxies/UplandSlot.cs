/*
 * Returns the Width value of the given manual sleeve parameters, read on each call.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class UplandSlot
    {
        internal static double Invoke(ManualSleeveParameters parameters) => parameters.Width;
    }
}
