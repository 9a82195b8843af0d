using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0396
    {
        /// <summary>
        /// Both methods return the driving curve of the location.
        /// </summary>
        internal static Curve Call(LocationCurve location) => location.Curve;

        internal static Curve Invoke(LocationCurve location) => location.Curve;
    }
}
