/*
 * Both methods return the View held by an annotation placer.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentAccess
    {
        internal static View Invoke(AnnotationPlacer placer) => placer.View;

        internal static View Call(AnnotationPlacer placer) => placer.View;
    }
}
