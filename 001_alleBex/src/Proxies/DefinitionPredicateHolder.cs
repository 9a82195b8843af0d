using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionPredicateHolder
    {
        // Every definition of the built-in file is imported.
        internal static Func<Definition, bool> Predicate { get; } = definition => true;
    }
}
