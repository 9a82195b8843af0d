/*
 * Casts an element to WallFoundation with as, giving null otherwise.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WallFoundationCaster
    {
        internal static WallFoundation AsWallFoundation(Element element) => element as WallFoundation;
    }
}
