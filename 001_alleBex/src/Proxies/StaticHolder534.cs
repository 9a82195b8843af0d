/*
 * Sets the Length of a manual sleeve parameters object to the given value.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class StaticHolder534
    {
        internal static void Invoke(ManualSleeveParameters parameters, double value) => parameters.Length = value;
    }
}
