using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0443
    {
        /// <summary>
        /// The pair is passed by ref, which only avoids copying the struct. This method never
        /// modifies it.
        /// </summary>
        internal static LineSegment[] Call(ref KeyValuePair<ElementId, LineSegment[]> pair) => pair.Value;
    }
}
