/*
 * Invoke and Call are interchangeable: each returns the Revit document that the annotation builder
 * holds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder1112
    {
        internal static Document Invoke(AnnotationBuilderBase builder) => builder.Document;

        internal static Document Call(AnnotationBuilderBase builder) => builder.Document;
    }
}
