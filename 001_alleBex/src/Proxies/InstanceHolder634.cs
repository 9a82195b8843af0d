/*
 * Returns the duct segment that an element info record holds as its Element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder634
    {
        internal static DuctSegment Invoke(ElementInfo info) => info.Element;
    }
}
