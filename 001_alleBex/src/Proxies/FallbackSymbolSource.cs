/*
 * Returns the title block family held by an annotation builder.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FallbackSymbolSource
    {
        internal static Family Call(AnnotationBuilderBase builder) => builder.TitleBlockFamily;
    }
}
