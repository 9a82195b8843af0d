/*
 * Returns the InsulatedSegment stored in the ElementInfo property of an ElementRun.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1178
    {
        internal static InsulatedSegment Call(ElementRun run) => run.ElementInfo;
    }
}
