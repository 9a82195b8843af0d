/*
 * Returns the PartWithoutRuleLabelFormat string from RenumberResources as a plain string.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder0674
    {
        internal static string Invoke() => RenumberResources.PartWithoutRuleLabelFormat;
    }
}
