/*
 * Returns the Length of any array, whatever its element type; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UsedItemArrayHelper
    {
        internal static int GetLength<T>(T[] items) => items.Length;
    }
}
