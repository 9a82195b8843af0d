/*
 * Returns the TagSymbols sequence of an AnnotationPlacer as FamilySymbol items without enumerating
 * it.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderGorse
    {
        internal static IEnumerable<FamilySymbol> Call(AnnotationPlacer placer) => placer.TagSymbols;
    }
}
