/*
 * Creates a new, empty Revit ReferenceArray each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder067
    {
        internal static ReferenceArray Invoke() => new ReferenceArray();
    }
}
