/*
 * Returns the OrderPickNextPrompt text from RenumberResources on each call.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SecondPromptText
    {
        internal static string Invoke() => RenumberResources.OrderPickNextPrompt;
    }
}
