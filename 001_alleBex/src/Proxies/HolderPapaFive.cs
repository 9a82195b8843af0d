/*
 * Returns the RenumberResources.OrderPickFirstPrompt string without any change.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class HolderPapaFive
    {
        internal static string Invoke() => RenumberResources.OrderPickFirstPrompt;
    }
}
