/*
 * Returns a new XYZ holding the given vector negated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorHolder
    {
        internal static XYZ Call(XYZ vector) => vector.Negate();
    }
}
