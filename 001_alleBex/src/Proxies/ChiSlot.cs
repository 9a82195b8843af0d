/*
 * Returns the RenumberButtonText text from RenumberResources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class ChiSlot
    {
        internal static string Invoke() => RenumberResources.RenumberButtonText;
    }
}
