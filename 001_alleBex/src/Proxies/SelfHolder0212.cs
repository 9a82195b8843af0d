/*
 * All three methods return the IsSecondary flag of an MEP connector info object, and none reads
 * anything different from the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0212
    {
        internal static bool Invoke(MEPConnectorInfo info) => info.IsSecondary;

        internal static bool Call(MEPConnectorInfo info) => info.IsSecondary;

        internal static bool IsSecondary(MEPConnectorInfo info) => info.IsSecondary;
    }
}
