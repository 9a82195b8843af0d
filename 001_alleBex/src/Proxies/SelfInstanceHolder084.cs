/*
 * Returns the GlobalPoint XYZ of the given Revit Reference as the Revit API supplies it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder084
    {
        internal static XYZ Call(Reference reference) => reference.GlobalPoint;
    }
}
