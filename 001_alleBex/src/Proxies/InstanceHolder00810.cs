/*
 * Creates an empty dictionary from ElementId to jagged arrays of elements, making a new instance
 * on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder00810
    {
        internal static Dictionary<ElementId, Element[][]> Call() => new Dictionary<ElementId, Element[][]>();
    }
}
