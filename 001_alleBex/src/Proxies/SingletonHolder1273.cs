/*
 * Reads the Family string from manual sleeve parameters; Get and Invoke return the same value.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SingletonHolder1273
    {
        internal static string Get(ManualSleeveParameters parameters) => parameters.Family;

        internal static string Invoke(ManualSleeveParameters parameters) => parameters.Family;
    }
}
