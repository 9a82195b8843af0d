/*
 * Length returns UnitCategory.Length, the same value as UnitSpec and UnitTypes give.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UnitSpecs
    {
        internal static UnitCategory Length => UnitCategory.Length;
    }
}
