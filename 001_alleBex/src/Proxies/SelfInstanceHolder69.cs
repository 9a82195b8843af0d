/*
 * Invoke and Call both return the Revit ViewSheet held in the Sheet member of an annotation
 * builder.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder69
    {
        internal static ViewSheet Invoke(AnnotationBuilderBase builder) => builder.Sheet;

        internal static ViewSheet Call(AnnotationBuilderBase builder) => builder.Sheet;
    }
}
