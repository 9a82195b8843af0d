/*
 * Returns the faces of a Revit solid. Invoke and Call are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder065
    {
        internal static FaceArray Invoke(Solid solid) => solid.Faces;

        internal static FaceArray Call(Solid solid) => solid.Faces;
    }
}
