/*
 * Returns a Revit instance's total transform; both methods make the same call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Kame
    {
        /// <summary>
        /// Each call asks Revit for the transform again, and neither method caches the result.
        /// </summary>
        internal static Transform GetTotalTransform(Instance instance) => instance.GetTotalTransform();

        internal static Transform Get(Instance instance) => instance.GetTotalTransform();
    }
}
