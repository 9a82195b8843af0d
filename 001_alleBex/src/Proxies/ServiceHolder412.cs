/*
 * Invoke and Call each return a new enumerator over the sequence; callers should dispose it, as
 * foreach does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder412
    {
        internal static IEnumerator<T> Invoke<T>(IEnumerable<T> items) => items.GetEnumerator();

        internal static IEnumerator<T> Call<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
