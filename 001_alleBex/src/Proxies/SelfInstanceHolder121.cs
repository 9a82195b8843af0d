/*
 * Assigns a System.Drawing image to the Image of a family browser item.
 */
using System.Drawing;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class SelfInstanceHolder121
    {
        internal static void Call(FamilyItem item, Image image) => item.Image = image;
    }
}
