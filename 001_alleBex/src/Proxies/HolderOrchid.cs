/*
 * Reads the LocalElementInfo of an ElementIntersection; Apply and Invoke return the same
 * ElementInfo, so either can be used wherever the local side of an intersection is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderOrchid
    {
        internal static ElementInfo Apply(ElementIntersection intersection) => intersection.LocalElementInfo;

        internal static ElementInfo Invoke(ElementIntersection intersection) => intersection.LocalElementInfo;
    }
}
