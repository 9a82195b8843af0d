/*
 * Returns the enumerator of any sequence; the caller owns it and should dispose it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder445
    {
        internal static IEnumerator<T> Call<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
