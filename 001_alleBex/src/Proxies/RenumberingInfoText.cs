/*
 * Returns the RenumberProgressInfo text from RenumberResources, read again on each call.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class RenumberingInfoText
    {
        internal static string Invoke() => RenumberResources.RenumberProgressInfo;
    }
}
