/*
 * Reads the CenterLine of a FabricationRouter.PathSegment as a Revit Line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderMikeThree
    {
        internal static Line Call(FabricationRouter.PathSegment segment) => segment.CenterLine;
    }
}
