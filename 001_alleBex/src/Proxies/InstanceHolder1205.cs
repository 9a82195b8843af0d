/*
 * Returns the end insulated segment recorded in the nested context object of an auto-coupling
 * command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1205
    {
        internal static InsulatedSegment Call(AutoCouplingCommand.OpaqueTypeA context) => context.EndSegment;
    }
}
