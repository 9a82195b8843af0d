using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0377
    {
        /// <summary>
        /// Decides through the filter whether this element may be selected.
        /// </summary>
        internal static bool Call(ElementSelectionFilter filter, Element element) => filter.AllowElement(element);
    }
}
