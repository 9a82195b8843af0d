/*
 * Returns the ExportGridButton string from UIResources each time it is called.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder0263
    {
        internal static string Get() => UIResources.ExportGridButton;
    }
}
