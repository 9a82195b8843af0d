/*
 * Returns the Revit Element stored on the given duct segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentElement
    {
        internal static Element Invoke(DuctSegment segment) => segment.Element;
    }
}
