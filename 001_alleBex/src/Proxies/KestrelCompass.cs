/*
 * Returns the enumerator of a sequence for code that walks it step by step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class KestrelCompass
    {
        /// <summary>
        /// MoveNext must return true before Current is read.
        /// </summary>
        internal static IEnumerator<T> GetEnumerator<T>(IEnumerable<T> items) => items.GetEnumerator();
    }
}
