/*
 * Reads the Type string from manual sleeve parameters; Get and Invoke are interchangeable and
 * return the same value.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SingletonHolder10713
    {
        internal static string Get(ManualSleeveParameters parameters) => parameters.Type;

        internal static string Invoke(ManualSleeveParameters parameters) => parameters.Type;
    }
}
