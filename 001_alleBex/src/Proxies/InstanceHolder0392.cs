using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0392
    {
        /// <summary>
        /// Distance recorded in the intersection result.
        /// </summary>
        internal static double Invoke(IntersectionResult result) => result.Distance;
    }
}
