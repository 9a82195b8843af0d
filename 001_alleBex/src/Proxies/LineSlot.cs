/*
 * Holds a static read-only Line with no initializer, so it reads as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineSlot
    {
        internal static readonly Line CachedLine;
    }
}
