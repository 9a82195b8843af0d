/*
 * Returns a copy of the parameters, made by a with-expression that changes no members.
 */
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal static class SingletonHolder0253
    {
        internal static ManualSleeveParameters Invoke(ManualSleeveParameters parameters) => parameters with { };
    }
}
