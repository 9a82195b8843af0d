/*
 * Returns the length of any array; a null array throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterSetArrayLengthReader
    {
        internal static int GetLength<T>(T[] array) => array.Length;
    }
}
