/*
 * Returns the GridManagerButtonAddNewButtonText string from UIResources on each call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder0273
    {
        internal static string Get() => UIResources.GridManagerButtonAddNewButtonText;
    }
}
