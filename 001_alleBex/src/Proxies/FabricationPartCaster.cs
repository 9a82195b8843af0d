/*
 * Casts an element to a fabrication part directly, so any other element type throws
 * InvalidCastException, while null stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartCaster
    {
        internal static FabricationPart CastToFabricationPart(Element element) => (FabricationPart)element;
    }
}
