/*
 * Compares two sleeve parameter values with the == operator as ManualSleeveParameters defines it.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class PaletteSwatch
    {
        internal static bool Call(ManualSleeveParameters left, ManualSleeveParameters right) => left == right;
    }
}
