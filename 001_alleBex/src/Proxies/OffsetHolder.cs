/*
 * Holds two unrelated Invoke overloads: one reads an OpaqueCollection's NominalHeight, and the
 * other writes the Width of a ManualSleeveParameters.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class OffsetHolder
    {
        internal static double Invoke(OpaqueCollection collection) => collection.NominalHeight;

        internal static void Invoke(ManualSleeveParameters parameters, double value) => parameters.Width = value;
    }
}
