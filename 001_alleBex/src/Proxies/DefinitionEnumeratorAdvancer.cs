/*
 * Advances a List<Definition> enumerator in place; passed by value, only a struct copy would move.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionEnumeratorAdvancer
    {
        internal static bool Call(ref List<Definition>.Enumerator enumerator) => enumerator.MoveNext();
    }
}
