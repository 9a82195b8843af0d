/*
 * Assigns an InsulationGeometry array to the Lines of a BranchRouteBuilder.ElementNode, in place
 * of its previous value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder109
    {
        internal static void Invoke(BranchRouteBuilder.ElementNode node, InsulationGeometry[] lines) => node.Lines = lines;
    }
}
