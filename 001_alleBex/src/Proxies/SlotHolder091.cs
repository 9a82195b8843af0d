/*
 * Returns the RenumberResources.PickElementsPromptFormat string each time it is called.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SlotHolder091
    {
        internal static string Invoke() => RenumberResources.PickElementsPromptFormat;
    }
}
