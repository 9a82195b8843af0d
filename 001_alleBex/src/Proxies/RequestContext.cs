/*
 * Returns how many faces the given Revit FaceArray holds, through its Size property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RequestContext
    {
        internal static int Invoke(FaceArray faces) => faces.Size;
    }
}
