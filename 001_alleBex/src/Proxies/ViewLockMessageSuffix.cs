/*
 * Returns the ViewLockFailedSuffix string from RenumberResources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class ViewLockMessageSuffix
    {
        internal static string Invoke() => RenumberResources.ViewLockFailedSuffix;
    }
}
