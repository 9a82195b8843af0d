/*
 * Returns the number of annotation symbols in the array.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AnnotationSymbolArrayLength
    {
        internal static int GetLength(AnnotationSymbol[] symbols) => symbols.Length;
    }
}
