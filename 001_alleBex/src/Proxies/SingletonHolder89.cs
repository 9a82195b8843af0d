/*
 * Returns ColorizerApplier.LoadClassificationLookup, a dictionary from string keys to element ids.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder89
    {
        internal static Dictionary<string, ElementId> Call() => ColorizerApplier.LoadClassificationLookup;
    }
}
