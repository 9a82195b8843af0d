/*
 * Returns the EndKey string held by an AutoCouplingCommand.OpaqueDocument, read each time from the
 * passed object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder474
    {
        internal static string Call(AutoCouplingCommand.OpaqueDocument keys) => keys.EndKey;
    }
}
