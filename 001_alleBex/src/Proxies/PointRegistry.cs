using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointRegistry
    {
        /// <summary>Never assigned, so it reads as null: the code uses it where it means no point.</summary>
        internal static readonly XYZ NoPoint;
    }
}
