/*
 * Casts the object to ConnectedPart and sets its GroupIndex. Any other type throws
 * InvalidCastException, and null throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07
    {
        internal static void Invoke(object part, int groupIndex) => ((ConnectedPart)part).GroupIndex = groupIndex;
    }
}
