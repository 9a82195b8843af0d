/*
 * Takes the struct list enumerator by ref, so Current reads the caller's own position and not a
 * copy's.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder084
    {
        internal static Definition Call(ref List<Definition>.Enumerator enumerator) => enumerator.Current;
    }
}
