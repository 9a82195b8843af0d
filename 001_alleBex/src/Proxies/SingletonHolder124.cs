/*
 * Starts enumerating references; call MoveNext before reading Current, and dispose the enumerator
 * afterwards.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder124
    {
        internal static IEnumerator<Reference> Invoke(IEnumerable<Reference> references) => references.GetEnumerator();
    }
}
