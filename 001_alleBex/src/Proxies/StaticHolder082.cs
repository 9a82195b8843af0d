/*
 * Installs a reference filter delegate on an element selection filter; the delegate receives a
 * Reference and an XYZ point and returns a bool. Call and Invoke perform the same assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder082
    {
        internal static void Call(ElementSelectionFilter filter, Func<Reference, XYZ, bool> referenceFilter) => filter.ReferenceFilter = referenceFilter;

        internal static void Invoke(ElementSelectionFilter filter, Func<Reference, XYZ, bool> referenceFilter) => filter.ReferenceFilter = referenceFilter;
    }
}
