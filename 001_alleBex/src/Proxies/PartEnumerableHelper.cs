/*
 * Gets an enumerator over fabrication parts; its Current is defined only after MoveNext returns
 * true.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartEnumerableHelper
    {
        internal static IEnumerator<FabricationPart> Invoke(IEnumerable<FabricationPart> parts) => parts.GetEnumerator();
    }
}
