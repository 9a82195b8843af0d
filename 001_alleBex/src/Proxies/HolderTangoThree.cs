/*
 * Returns the RenumberResources.CollectionModeUserConfiguredSuffix string without any change.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class HolderTangoThree
    {
        internal static string Invoke() => RenumberResources.CollectionModeUserConfiguredSuffix;
    }
}
