/*
 * Returns UIResources.SaveAsDefaultErrorMessage, the save-as-default error text, to callers.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder0743
    {
        internal static string Call() => UIResources.SaveAsDefaultErrorMessage;
    }
}
