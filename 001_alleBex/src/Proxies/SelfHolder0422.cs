/*
 * Returns the UV parameter point stored in a Revit IntersectionResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0422
    {
        internal static UV Call(IntersectionResult result) => result.UVPoint;
    }
}
