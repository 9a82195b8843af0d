/*
 * Reads an element array's length as a long.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementArrayLengthReader2
    {
        internal static long GetLength(Element[] elements) => elements.LongLength;
    }
}
