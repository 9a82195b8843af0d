/*
 * Returns the InsulatedElements array held by an AutoCouplingCommand.OpaqueTypeA context object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder78
    {
        internal static Element[] Call(AutoCouplingCommand.OpaqueTypeA context) => context.InsulatedElements;
    }
}
