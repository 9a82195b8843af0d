/*
 * Reads the RoundHole flag from the given manual sleeve parameters.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SentinelHolder131
    {
        internal static bool Invoke(ManualSleeveParameters parameters) => parameters.RoundHole;
    }
}
