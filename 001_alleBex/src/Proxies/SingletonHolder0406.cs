/*
 * Returns the Line carried by an AutoCouplingCommand.OpaqueTypeA context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0406
    {
        internal static Line Call(AutoCouplingCommand.OpaqueTypeA context) => context.Line;
    }
}
