/*
 * Stores the picked reference as the PointReference of a fabrication route result; the result
 * keeps the reference object passed in, and a null reference is stored as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceSetter
    {
        internal static void Invoke(FabricationRouter.RouteResult result, Reference reference) => result.PointReference = reference;
    }
}
