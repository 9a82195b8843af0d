/*
 * Returns the StartSegment stored on an auto-coupling OpaqueTypeA context, as an InsulatedSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RunStartSegmentReader
    {
        internal static InsulatedSegment Call(AutoCouplingCommand.OpaqueTypeA context) => context.StartSegment;
    }
}
