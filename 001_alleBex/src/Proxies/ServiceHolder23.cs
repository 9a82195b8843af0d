/*
 * Calls the given spooler factory with the document, the title block family name and the title
 * block type name, in that order, and returns the AssemblyViewSpooler it creates.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder23
    {
        internal static AssemblyViewSpooler Invoke(Func<Document, string, string, AssemblyViewSpooler> createSpooler, Document document, string titleBlockFamilyName, string titleBlockTypeName) => createSpooler(document, titleBlockFamilyName, titleBlockTypeName);
    }
}
