/*
 * Writes the given value into the manual sleeve parameters' Height property.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class Holder1310
    {
        internal static void Invoke(ManualSleeveParameters parameters, double value) => parameters.Height = value;
    }
}
