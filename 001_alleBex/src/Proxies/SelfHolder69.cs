/*
 * Returns the UniqueId Guid of the given Revit Workset.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder69
    {
        internal static Guid Invoke(Workset workset) => workset.UniqueId;
    }
}
