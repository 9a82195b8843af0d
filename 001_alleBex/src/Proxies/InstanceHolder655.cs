/*
 * Returns the DuplicateGridButton caption text from UIResources, read on each call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder655
    {
        internal static string Get() => UIResources.DuplicateGridButton;
    }
}
