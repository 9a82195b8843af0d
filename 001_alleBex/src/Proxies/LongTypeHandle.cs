/*
 * Returns the runtime type handle of the long type, which is System.Int64.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LongTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(long).TypeHandle;
    }
}
