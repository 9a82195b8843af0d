/*
 * Each of the four methods returns a new NotSupportedException without throwing it. Each call
 * gives a fresh instance with the default message, so the caller has to throw it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot1182
    {
        internal static NotSupportedException Call() => new NotSupportedException();

        internal static NotSupportedException Create() => new NotSupportedException();

        internal static NotSupportedException Invoke() => new NotSupportedException();

        internal static NotSupportedException NotSupported() => new NotSupportedException();
    }
}
