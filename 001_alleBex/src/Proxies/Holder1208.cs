/*
 * Returns UIResources.SaveAsDefaultSuccessMessage, the text for a successful save as default.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder1208
    {
        internal static string Call() => UIResources.SaveAsDefaultSuccessMessage;
    }
}
