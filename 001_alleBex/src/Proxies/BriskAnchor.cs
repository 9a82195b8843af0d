/*
 * Returns the CollectionModeByEndpoints text from the renumber resource strings.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class BriskAnchor
    {
        internal static string Invoke() => RenumberResources.CollectionModeByEndpoints;
    }
}
