/*
 * Returns the current Line of an enumerator after MoveNext has returned true.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineCursor
    {
        internal static Line Invoke(IEnumerator<Line> lines) => lines.Current;
    }
}
