/*
 * Applies the predicate to the element and returns its result.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XiAnchor
    {
        internal static bool Invoke(Func<Element, bool> predicate, Element element) => predicate(element);
    }
}
