/*
 * Returns the insulation geometry array held in the Lines of a branch route builder node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0692
    {
        internal static InsulationGeometry[] Invoke(BranchRouteBuilder.ElementNode node) => node.Lines;
    }
}
