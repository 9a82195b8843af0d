/*
 * Returns the list's struct enumerator; changing the list during enumeration makes MoveNext throw.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0172
    {
        internal static List<Definition>.Enumerator Invoke(List<Definition> definitions) => definitions.GetEnumerator();
    }
}
