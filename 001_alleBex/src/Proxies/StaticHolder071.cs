/*
 * Returns the AllElements planar patch of an element grid; Call and Invoke read the same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder071
    {
        internal static PlanarPatch Call(ElementGrid grid) => grid.AllElements;

        internal static PlanarPatch Invoke(ElementGrid grid) => grid.AllElements;
    }
}
