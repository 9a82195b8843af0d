/*
 * Reads the current reference; it is defined only after MoveNext returns true.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceCursor
    {
        internal static Reference Invoke(IEnumerator<Reference> references) => references.Current;
    }
}
