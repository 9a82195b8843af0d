/*
 * Returns the ReopenFormFormat string from UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Vortex2
    {
        internal static string Call() => UIResources.ReopenFormFormat;
    }
}
