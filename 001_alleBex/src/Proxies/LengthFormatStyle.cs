/*
 * Default returns UnitCategory.Length each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LengthFormatStyle
    {
        internal static UnitCategory Default => UnitCategory.Length;
    }
}
