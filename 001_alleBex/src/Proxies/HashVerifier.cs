/*
 * Both methods temporarily isolate the given elements in a view, hiding everything else until the
 * temporary mode is reset.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HashVerifier
    {
        internal static void Call(View view, ICollection<ElementId> elementIds) => view.IsolateElementsTemporary(elementIds);

        internal static void Invoke(View view, ICollection<ElementId> elementIds) => view.IsolateElementsTemporary(elementIds);
    }
}
