/*
 * Get and Invoke both return the EvaluateInsulation flag of the given manual sleeve parameters.
 * They differ only in name.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SelfInstanceHolder048
    {
        internal static bool Get(ManualSleeveParameters parameters) => parameters.EvaluateInsulation;

        internal static bool Invoke(ManualSleeveParameters parameters) => parameters.EvaluateInsulation;
    }
}
