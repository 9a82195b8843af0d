/*
 * Creates a new DuctSegment.DelegateCache through its parameterless constructor on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderDG
    {
        internal static DuctSegment.DelegateCache Invoke() => new DuctSegment.DelegateCache();
    }
}
