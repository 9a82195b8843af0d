/*
 * Copies a list of fabrication parts into a new array with List.ToArray.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder962
    {
        internal static FabricationPart[] Invoke(List<FabricationPart> list) => list.ToArray();
    }
}
