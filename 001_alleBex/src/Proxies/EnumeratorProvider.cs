/*
 * Gets the enumerator of a generic sequence; that enumerator is IDisposable, so it needs disposing
 * after use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EnumeratorProvider
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
