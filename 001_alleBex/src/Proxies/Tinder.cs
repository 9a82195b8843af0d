/*
 * Returns the string RenumberResources.CollectionModeUserConfiguredFormat, read again on each
 * call.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Tinder
    {
        internal static string Invoke() => RenumberResources.CollectionModeUserConfiguredFormat;
    }
}
