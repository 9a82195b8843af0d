/*
 * Both methods return the placer's Doc document and give identical results.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder75
    {
        internal static Document Invoke(AnnotationPlacer placer) => placer.Doc;

        internal static Document Call(AnnotationPlacer placer) => placer.Doc;
    }
}
