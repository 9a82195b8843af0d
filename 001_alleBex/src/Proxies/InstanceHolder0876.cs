/*
 * Returns the PartsWithoutRulesTitle string from RenumberResources as a plain string.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder0876
    {
        internal static string Invoke() => RenumberResources.PartsWithoutRulesTitle;
    }
}
