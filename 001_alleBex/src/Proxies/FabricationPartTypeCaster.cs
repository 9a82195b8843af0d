/*
 * Casts an element type to a fabrication part type; any other element type, or null, gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartTypeCaster
    {
        internal static FabricationPartType ToFabricationPartType(ElementType elementType) => elementType as FabricationPartType;
    }
}
