/*
 * Returns the RenumberResources text RenumberProgressTitle each time.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class PixelBuffer
    {
        internal static string Invoke() => RenumberResources.RenumberProgressTitle;
    }
}
