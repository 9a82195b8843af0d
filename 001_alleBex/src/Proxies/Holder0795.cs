using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0795
    {
        /// <summary>
        /// Two names for the same DirectionLine read.
        /// </summary>
        internal static Line Call(ElementInfo info) => info.DirectionLine;

        internal static Line Invoke(ElementInfo info) => info.DirectionLine;
    }
}
