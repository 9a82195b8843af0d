/*
 * Returns the length of any array, whatever its element type; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementPairLengthReader
    {
        internal static int CountElementPairs<T>(T[] pairs) => pairs.Length;
    }
}
