/*
 * Reads the Revit element behind an insulated segment; Call and Invoke are identical and return
 * the segment's RevitElement value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder128
    {
        internal static Element Call(InsulatedSegment segment) => segment.RevitElement;

        internal static Element Invoke(InsulatedSegment segment) => segment.RevitElement;
    }
}
