/*
 * Assigns a set of connector groups to an element node of a branch route builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0306
    {
        internal static void Invoke(BranchRouteBuilder.ElementNode node, ConnectorGroups groups) => node.Groups = groups;
    }
}
