/*
 * Reads the Length of a ManualSleeveParameters instance as a double; Get and Invoke return the
 * same value.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class HolderDeltaThree
    {
        internal static double Get(ManualSleeveParameters parameters) => parameters.Length;

        internal static double Invoke(ManualSleeveParameters parameters) => parameters.Length;
    }
}
