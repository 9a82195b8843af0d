/*
 * Lists the ids of elements that depend on an element, narrowed by a filter.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Codec
    {
        /// <summary>
        /// A null filter returns the id of every dependent element; both methods do the same.
        /// </summary>
        internal static IList<ElementId> Invoke(Element element, ElementFilter filter) => element.GetDependentElements(filter);

        internal static IList<ElementId> Call(Element element, ElementFilter filter) => element.GetDependentElements(filter);
    }
}
