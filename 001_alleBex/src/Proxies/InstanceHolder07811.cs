/*
 * Compares two fabrication parts with FabricationPart.IsSameAs, skipping every field type listed
 * in ignoreFields. It returns IsSameAs's result.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder07811
    {
        internal static bool Call(FabricationPart part, FabricationPart other, IList<FabricationPartCompareType> ignoreFields) => part.IsSameAs(other, ignoreFields);
    }
}
