/*
 * Sets the TypeDisplay string of a FamilyItem.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class InstanceHolder0112
    {
        internal static void Call(FamilyItem item, string typeDisplay) => item.TypeDisplay = typeDisplay;
    }
}
