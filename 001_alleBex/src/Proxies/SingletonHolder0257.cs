/*
 * Assigns the given element array as a BranchRouteBuilder's initial selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0257
    {
        internal static void Invoke(BranchRouteBuilder builder, Element[] elements) => builder.InitialSelection = elements;
    }
}
