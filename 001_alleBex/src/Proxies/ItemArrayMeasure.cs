/*
 * Returns the element count of any one-dimensional array; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ItemArrayMeasure
    {
        internal static int GetItemCount<T>(T[] items) => items.Length;
    }
}
