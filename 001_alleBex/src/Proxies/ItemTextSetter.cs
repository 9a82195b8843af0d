/*
 * Stores the given image path as a family item's ImageFile.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ItemTextSetter
    {
        internal static void Call(FamilyItem item, string imagePath) => item.ImageFile = imagePath;
    }
}
