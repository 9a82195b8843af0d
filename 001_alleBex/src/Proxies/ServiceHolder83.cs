/*
 * Both methods return the Height value of the manual sleeve parameters. They are interchangeable.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class ServiceHolder83
    {
        internal static double Get(ManualSleeveParameters parameters) => parameters.Height;

        internal static double Invoke(ManualSleeveParameters parameters) => parameters.Height;
    }
}
