/*
 * Returns left != right for two manual sleeve parameter values. Call and Invoke share one body.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SingletonHolder09411
    {
        internal static bool Call(ManualSleeveParameters left, ManualSleeveParameters right) => left != right;

        internal static bool Invoke(ManualSleeveParameters left, ManualSleeveParameters right) => left != right;
    }
}
