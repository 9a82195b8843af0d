using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0522
    {
        /// <summary>
        /// This replaces the static generator for all spool managers; the last assignment wins.
        /// </summary>
        internal static void Invoke(Func<Document, string, string, AssemblyViewSpooler> value) => SpoolManagerBase.GetSpoolViewSheetGenerator = value;
    }
}
