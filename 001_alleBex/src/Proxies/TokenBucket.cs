/*
 * Returns the title block FamilySymbol held by the builder's TitleBlockType, read on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TokenBucket
    {
        internal static FamilySymbol Call(AnnotationBuilderBase builder) => builder.TitleBlockType;
    }
}
