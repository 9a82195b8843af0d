/*
 * Reports whether a MEPConnectorInfo is marked primary; Invoke, Call and IsPrimary are three
 * identical reads of its IsPrimary property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0583
    {
        internal static bool Invoke(MEPConnectorInfo info) => info.IsPrimary;

        internal static bool Call(MEPConnectorInfo info) => info.IsPrimary;

        internal static bool IsPrimary(MEPConnectorInfo info) => info.IsPrimary;
    }
}
