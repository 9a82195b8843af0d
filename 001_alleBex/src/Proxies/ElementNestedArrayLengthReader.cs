/*
 * Returns the outer length of a jagged array, not the total count of inner items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementNestedArrayLengthReader
    {
        internal static int GetLength<T>(T[][] array) => array.Length;
    }
}
