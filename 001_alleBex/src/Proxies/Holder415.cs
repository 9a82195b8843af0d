/*
 * Returns the UIResources string BestFitAllColumns unchanged.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder415
    {
        internal static string Get() => UIResources.BestFitAllColumns;
    }
}
