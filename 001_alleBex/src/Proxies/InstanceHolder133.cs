/*
 * Returns the near connector recorded in an element info object. The three methods are identical
 * and read the same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder133
    {
        internal static Connector Apply(ElementInfo info) => info.Near;

        internal static Connector Call(ElementInfo info) => info.Near;

        internal static Connector Invoke(ElementInfo info) => info.Near;
    }
}
