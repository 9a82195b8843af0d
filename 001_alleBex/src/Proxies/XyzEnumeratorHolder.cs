using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XyzEnumeratorHolder
    {
        // Stands where the code means no point enumerator; it is never assigned.
        internal static readonly IEnumerator<XYZ> Enumerator;
    }
}
