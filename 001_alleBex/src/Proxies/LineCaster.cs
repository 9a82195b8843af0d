/*
 * Views a Curve as a Line, giving null for any other curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineCaster
    {
        internal static Line AsLine(Curve curve) => curve as Line;
    }
}
