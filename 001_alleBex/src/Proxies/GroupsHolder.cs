/*
 * Reads the connector groups of a BranchRouteBuilder element node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GroupsHolder
    {
        internal static ConnectorGroups Invoke(BranchRouteBuilder.ElementNode node) => node.Groups;
    }
}
