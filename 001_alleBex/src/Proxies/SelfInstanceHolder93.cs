/*
 * Gets an enumerator over any generic sequence. A null sequence throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder93
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
