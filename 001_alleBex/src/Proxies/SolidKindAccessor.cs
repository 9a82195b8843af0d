/*
 * Returns the number of faces held in a Revit FaceArray.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SolidKindAccessor
    {
        internal static int Call(FaceArray faces) => faces.Size;
    }
}
