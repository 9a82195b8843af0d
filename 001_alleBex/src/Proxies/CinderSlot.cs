/*
 * Returns the CollectionModeNormal text from RenumberResources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class CinderSlot
    {
        internal static string Invoke() => RenumberResources.CollectionModeNormal;
    }
}
