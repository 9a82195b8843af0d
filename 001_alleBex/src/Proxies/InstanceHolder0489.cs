using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0489
    {
        /// <summary>
        /// Replaces any previously referenced part on the result; null is not rejected here.
        /// </summary>
        internal static void Invoke(FabricationRouter.RouteResult result, Element part) => result.ReferencedPart = part;
    }
}
