/*
 * Returns the TagSymbol family symbol held by the given AnnotationPlacer.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Sentence
    {
        internal static FamilySymbol Call(AnnotationPlacer placer) => placer.TagSymbol;
    }
}
