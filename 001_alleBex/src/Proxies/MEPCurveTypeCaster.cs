/*
 * Views an element type as an MEPCurveType, giving null for other types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MEPCurveTypeCaster
    {
        /// <summary>
        /// Callers must check for null before using the result.
        /// </summary>
        internal static MEPCurveType AsMEPCurveType(ElementType elementType) => elementType as MEPCurveType;
    }
}
