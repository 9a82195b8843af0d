/*
 * Copies a list of element and link-instance pairs into a new array of the same tuples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0543
    {
        internal static (Element element, RevitLinkInstance revitLink)[] ToArray(List<(Element element, RevitLinkInstance revitLink)> pairs) => pairs.ToArray();
    }
}
