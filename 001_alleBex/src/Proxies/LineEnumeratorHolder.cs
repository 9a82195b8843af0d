using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineEnumeratorHolder
    {
        // Stands where the code means no line enumerator; it is never assigned.
        internal static readonly IEnumerator<Line> Lines;
    }
}
