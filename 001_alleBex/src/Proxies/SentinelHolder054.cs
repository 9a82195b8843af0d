/*
 * Appends one part to the end of the list; List.Add keeps duplicates, so no check is made.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder054
    {
        internal static void Invoke(List<FabricationPart> parts, FabricationPart part) => parts.Add(part);
    }
}
