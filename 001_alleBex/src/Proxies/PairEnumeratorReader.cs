/*
 * Reads the enumerator's current item; Current has no defined value before the first MoveNext or
 * after MoveNext returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PairEnumeratorReader
    {
        internal static T Call<T>(IEnumerator<T> enumerator) => enumerator.Current;
    }
}
