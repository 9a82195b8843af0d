/*
 * Returns the connector groups stored on a BranchRouteBuilder element node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NodeSegmentReader
    {
        internal static ConnectorGroups Evaluate(BranchRouteBuilder.ElementNode node) => node.Groups;
    }
}
