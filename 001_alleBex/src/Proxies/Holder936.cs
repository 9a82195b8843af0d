/*
 * Reads the Type string of a FamilyItem; Call and Invoke return the same property value.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Holder936
    {
        internal static string Call(FamilyItem item) => item.Type;

        internal static string Invoke(FamilyItem item) => item.Type;
    }
}
