/*
 * Returns the OrderPickPromptFormat format string from RenumberResources, before any values are
 * filled in.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder732
    {
        internal static string Invoke() => RenumberResources.OrderPickPromptFormat;
    }
}
