/*
 * Returns the localized button text for automatic renumbering.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder28
    {
        internal static string Invoke() => RenumberResources.AutoRenumberButtonText;
    }
}
