/*
 * Reads the FamilyFile string of a family browser item.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class Hazel
    {
        internal static string Invoke(FamilyItem item) => item.FamilyFile;
    }
}
