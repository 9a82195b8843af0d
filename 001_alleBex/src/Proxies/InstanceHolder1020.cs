/*
 * Reports whether the manual sleeve parameters request a round hole.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class InstanceHolder1020
    {
        internal static bool Invoke(ManualSleeveParameters parameters) => parameters.RoundHole;
    }
}
