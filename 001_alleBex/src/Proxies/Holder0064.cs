/*
 * Points a family item at a family file by assigning filePath to its FamilyFile property.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Holder0064
    {
        internal static void Call(FamilyItem item, string filePath) => item.FamilyFile = filePath;
    }
}
