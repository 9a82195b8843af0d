/*
 * Exposes the static SpoolManagerBase.GetSpoolViewSheetGenerator as a Func taking a document and
 * two strings and returning an AssemblyViewSpooler; Get, Call and Invoke return the same method.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder934
    {
        internal static Func<Document, string, string, AssemblyViewSpooler> Get() => SpoolManagerBase.GetSpoolViewSheetGenerator;

        internal static Func<Document, string, string, AssemblyViewSpooler> Call() => SpoolManagerBase.GetSpoolViewSheetGenerator;

        internal static Func<Document, string, string, AssemblyViewSpooler> Invoke() => SpoolManagerBase.GetSpoolViewSheetGenerator;
    }
}
