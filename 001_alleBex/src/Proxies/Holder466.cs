/*
 * Returns the UIResources string GridManagerButtonDeleteButtonText unchanged.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder466
    {
        internal static string Get() => UIResources.GridManagerButtonDeleteButtonText;
    }
}
