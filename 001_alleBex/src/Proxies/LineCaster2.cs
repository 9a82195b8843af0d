/*
 * Casts a Curve to Line; an arc or other curve throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineCaster2
    {
        internal static Line CastToLine(Curve curve) => (Line)curve;
    }
}
