/*
 * Reads the Family string from either a FamilyItem or a ContentItemData; the argument type decides
 * which Call overload runs.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class InstanceHolder0109
    {
        internal static string Call(FamilyItem item) => item.Family;

        internal static string Invoke(FamilyItem item) => item.Family;

        internal static string Call(ContentItemData data) => data.Family;
    }
}
