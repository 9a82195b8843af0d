/*
 * Yields the element as an MEP curve, or null for other element types or null input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MepCurveTryCaster
    {
        internal static MEPCurve TryCastToMepCurve(Element element) => element as MEPCurve;
    }
}
