/*
 * Returns the renumber resources' display name for automatic renumbering.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder11013
    {
        internal static string Invoke() => RenumberResources.AutoRenumberDisplayName;
    }
}
