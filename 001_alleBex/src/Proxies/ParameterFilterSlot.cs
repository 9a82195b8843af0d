using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterFilterSlot
    {
        // Passed where the code means no parameter filter at all; it is never assigned.
        internal static readonly Func<Parameter, bool> CachedParameterFilter;
    }
}
