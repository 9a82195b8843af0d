/*
 * Returns the RunElements array stored on an auto-coupling command's OpaqueTypeA context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RunElementsReader
    {
        internal static Element[] Call(AutoCouplingCommand.OpaqueTypeA context) => context.RunElements;
    }
}
