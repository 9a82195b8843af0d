/*
 * Returns the RoutingResources string ParallelGridsMisalignedMessage exactly as stored, with no
 * formatting applied to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder684
    {
        internal static string GetParallelGridsMisalignedMessage() => RoutingResources.ParallelGridsMisalignedMessage;
    }
}
