/*
 * Creates an empty list of tuples, each pairing a definition group with a definition.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder0892
    {
        internal static List<(DefinitionGroup, Definition)> Create() => new List<(DefinitionGroup, Definition)>();
    }
}
