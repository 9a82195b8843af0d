/*
 * Returns the RenumberResources.CollectionModeByService string without any change.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class HolderB
    {
        internal static string Invoke() => RenumberResources.CollectionModeByService;
    }
}
