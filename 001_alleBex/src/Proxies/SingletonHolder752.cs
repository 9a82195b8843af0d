/*
 * Returns the run layout's CenterPoint as a Revit XYZ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder752
    {
        internal static XYZ Invoke(RunLayout layout) => layout.CenterPoint;
    }
}
