/*
 * Casts an element to a face wall, giving null for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceWallCaster
    {
        internal static FaceWall AsFaceWall(Element element) => element as FaceWall;
    }
}
