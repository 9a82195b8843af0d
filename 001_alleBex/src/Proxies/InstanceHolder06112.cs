/*
 * Checks whether an ElementId is in a list, scanning it with default equality. Contains and Invoke
 * behave identically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder06112
    {
        internal static bool Contains(List<ElementId> ids, ElementId id) => ids.Contains(id);

        internal static bool Invoke(List<ElementId> ids, ElementId id) => ids.Contains(id);
    }
}
