/*
 * Unboxes the object into a nullable ConduitInfo, which gives null when the object is null or is
 * not a boxed ConduitInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConduitInfoTypeCheck
    {
        internal static ConduitInfo? AsConduitInfo(object value) => value as ConduitInfo?;
    }
}
